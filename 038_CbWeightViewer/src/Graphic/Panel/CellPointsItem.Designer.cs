namespace CbWeightViewer.Graphic.Panel
{
    internal class CellPointsItem : Renvaren.UIElements.UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUILabel pLabel;
        private DorteTor.AdvUIControls.AdvUILabel pLblText;

        public string LabelText
        {
            get { return pLabel.Text; }
            set { pLabel.Text = value; }
        }

        public void SetText(string text)
        {
            pLblText.Visible = true;
            pLblText.Text = text;
        }

        public CellPointsItem()
        {
            InitializeComponent();
        }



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



        #region Composant Designer generated code

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLabel = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblText = new DorteTor.AdvUIControls.AdvUILabel();
            this.SuspendLayout();

            this.uiGridPanel1.AllowedScrollDirection =
                ((Renvaren.UIElements.ScrollDirection)(0));
            this.uiGridPanel1.BorderColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiGridPanel1.BorderThickness = 1;
            this.uiGridPanel1.Children.Add(this.pLabel, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLblText, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(
                30D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(
                100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(
                ((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)),
                ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 334, 85);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiGridPanel1.RoundedCornerRadius = 3;
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(
                100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pLabel.Font = new System.Drawing.Font(
                "Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.pLabel.Layout = new Renvaren.UIElements.ElementLayout(
                ((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)),
                ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 75, 79);
            this.pLabel.Name = "pLabel";
            this.pLabel.TextAlignment = ((Renvaren.Drawing.Alignment)(Renvaren.Drawing.Alignment.Left));
            this.pLabel.TextPadding = new Renvaren.UIElements.Thickness(0);
            this.pLblText.BackColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.pLblText.Font = new System.Drawing.Font(
                "Roboto Medium", 10F, System.Drawing.FontStyle.Regular);
            this.pLblText.Layout = new Renvaren.UIElements.ElementLayout(
                ((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)),
                ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 252, 79);
            this.pLblText.Name = "pLblText";
            this.pLblText.TabIndex = 2;
            this.pLblText.TextAlignment = ((Renvaren.Drawing.Alignment)(Renvaren.Drawing.Alignment.Center));
            this.pLblText.TextPadding = new Renvaren.UIElements.Thickness(5, 0, 5, 0);
            this.pLblText.Visible = false;

            this.AllowedScrollDirection =
                ((Renvaren.UIElements.ScrollDirection)(0));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(334, 85);
            this.ResumeLayout();
        }

        #endregion


    }
}
