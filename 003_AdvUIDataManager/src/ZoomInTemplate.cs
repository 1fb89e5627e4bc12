/*
 * Shows a panel that pairs captions with bound values in a grid and lists action buttons in a
 * column beside it. The constructor builds the fixed layout once. OnLayoutUpdated clears and
 * rebuilds the rows and buttons from Items and Buttons each time it runs, so changes to those
 * lists appear at the next layout update.
 */
using System;
using System.Windows.Forms;
using AdvUIControls;
using Renvaren.UIElements;
using Image = System.Drawing.Image;
using System.Collections.Generic;

namespace AdvUIDataManager
{
    public class ZoomInTemplate : AdvUIUserPanel
    {
        private readonly UIGridPanel uiGridPanel;
        private readonly UIGridPanel uiGridPanelData;
        private readonly UIStackPanel uiStackButtons;
        public List<Tuple<string, string>> Items { get; set;}
        public List<TemplateButton> Buttons { get; set; }
        public class TemplateButton
        {
            public Image Image { get; set; }
            public string Text { get; set; }
            public Action<object, object> ClickAction { get; set; }
        }
        public ZoomInTemplate()
        {
            this.uiGridPanel = new UIGridPanel();
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanelData = new UIGridPanel();
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.uiStackButtons = new UIStackPanel();
            this.uiStackButtons.Name = "uiStackButtons";


            this.Size = new System.Drawing.Size(600, 400);


            // The outer grid has a weighted data column and a 60-pixel button column, which
            // matches the 60x60 buttons added later.
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100,
                Renvaren.UIElements.GridLineValueType.WEIGHT, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(60,
                Renvaren.UIElements.GridLineValueType.PIXELS, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(HAlignment.Float, VAlignment.Float, 0, 0, 0, 0, 600, 400);
        

            // Two equal weights split the data area evenly between the caption column and the
            // value column.
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100,
               Renvaren.UIElements.GridLineValueType.WEIGHT, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100,
                Renvaren.UIElements.GridLineValueType.WEIGHT, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(HAlignment.Float, VAlignment.Float, 0, 0, 0, 0, 0, 0);


            this.uiStackButtons.Layout = new Renvaren.UIElements.ElementLayout(HAlignment.Float, VAlignment.Float, 0, 0, 0, 0, 0, 0);
            this.uiStackButtons.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackButtons.Orientation = System.Windows.Forms.Orientation.Vertical;
            
            this.uiGridPanel.Children.Add(this.uiGridPanelData, 0, 0);
            this.uiGridPanel.Children.Add(this.uiStackButtons, 1, 0);

            this.Children.Add(this.uiGridPanel);
        }

        /// <summary>
        /// Child panels are disposed whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.uiGridPanel.Dispose();
            this.uiGridPanelData.Dispose();
            this.uiStackButtons.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnLayoutUpdated()
        {
            this.uiGridPanelData.Children.Clear();
            this.uiGridPanelData.Rows.Clear();
            this.uiStackButtons.Children.Clear();

            AdvUILabel lbl;
            AdvUILabel lblr;
            AdvUIButton button, bt;
            // A null Items list is treated as empty. Each tuple adds one row with a caption and a
            // value label whose Text is bound through Item1; the caption is Item2, or "[Item1]"
            // when Item2 is empty, so ("Price", "") shows "[Price]".
            foreach (Tuple<string, string> item in Items ?? new List<Tuple<string, string>>())
            {
                uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100,
                Renvaren.UIElements.GridLineValueType.WEIGHT, true));

                lblr = new AdvUILabel();
                // Tuple's ToString gives "(a, b)", so label names look like lblText(a, b).
                lblr.Name = "lblText" + item;
                lbl = lblr;
                lbl.Text = string.IsNullOrEmpty(item.Item2) ? string.Format("[{0}]", item.Item1) : item.Item2;


                this.uiGridPanelData.Children.Add(lbl, 0, this.uiGridPanelData.Rows.Count - 1);

                lblr = new AdvUILabel();
                lblr.Name = "lblValue" + item;
                lbl = lblr;
                lbl.Font = new System.Drawing.Font("Roboto Medium", 18, System.Drawing.FontStyle.Regular);

                lbl.DataBindings.Add(new ElementBinding("Text", item.Item1, DataSourceUpdateMode.OnPropertyChanged, false));
                this.uiGridPanelData.Children.Add(lbl, 1, this.uiGridPanelData.Rows.Count - 1);
            }
            // Rows are padded to six so that a few items are not stretched. With two items, four
            // empty rows are added and each of the six equal weights takes a sixth of the height;
            // with seven items, none are added.
            for (int i = this.uiGridPanelData.Rows.Count; i < 6; i++)
            {
                this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100,
                Renvaren.UIElements.GridLineValueType.WEIGHT, true));
            }
            if (Buttons != null)
            {
                // The button column is shown only when the list has entries; a null Buttons list
                // leaves the column as it was.
                this.uiGridPanel.ShowColumn(1, Buttons.Count > 0);
                foreach (var btn in Buttons)
                {
                    bt = new AdvUIButton();
                    bt.Flat = true;
                    bt.Size = new System.Drawing.Size(60, 60);
                    bt.ClickAction = btn.ClickAction;
                    bt.SmartImage = btn.Image;
                    bt.Text = btn.Text;
                    bt.Font = new System.Drawing.Font("Roboto", 9, System.Drawing.FontStyle.Bold);
                    bt.DataContext = DataContext;
                    button = bt;

                    // A button with neither an image nor text is still added, but it is disabled
                    // and hidden.
                    if (btn.Image == null && btn.Text == null)
                        button.Enabled = button.Visible = false; 

                    this.uiStackButtons.Children.Add(button);
                }
            }
            base.OnLayoutUpdated();
        }
    }
}
