using System;
using Renvaren.UIElements;

namespace AdvUIDataManager.Editor
{
    /// <summary>
    /// Represents the user panel for holding the user interface elements of AdvUIDataManager.
    /// </summary>
    internal class Panel : UIUserPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The grid panel which holds the object controls.
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanelData;

        public Panel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RowsNumber - number of rows in grid.
        /// </summary>
        public int RowsNumber
        {
            set
            {
                // Setting the count clears every row and adds equal percent rows; earlier sizes
                // from SetGridRowSize are lost.
                uiGridPanelData.Rows.Clear();

                for (int i = 0; i < value; i++)
                {
                    uiGridPanelData.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
                }
            }

            get
            {
                return this.uiGridPanelData.Rows.Count;
            }
        }

        public void AddItem(UIElement item, int columnIndex, int rowIndex)
        {
            // The row must already exist; set RowsNumber before adding items.
            this.uiGridPanelData.Children.Add(item, columnIndex, rowIndex);
        }

        public void SetGridRowSize(int rowIndex, double size, GridLineValueType lineValueType) 
        {
            // Row indexes that do not exist yet are ignored, so no row is added here.
            if (this.uiGridPanelData.Rows.Count > rowIndex)
            {
                this.uiGridPanelData.Rows[rowIndex].Value = size;
                this.uiGridPanelData.Rows[rowIndex].ValueType = lineValueType;
            }
        }

        #region ID Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.uiGridPanelData = new Renvaren.UIElements.UIGridPanel();
            this.SuspendLayout();
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 496, 440);
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelData);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(502, 446);
            this.ResumeLayout();
        }

        #endregion

        #endregion
    }
}
