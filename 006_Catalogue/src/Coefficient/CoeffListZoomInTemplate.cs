using System;
using System.ComponentModel;
using System.Drawing;

using Renvaren.UIElements;

using DBLib;
using SmartAssembly.Attributes;
using DBLib.DataManager;
using AdvUIControls;

namespace Catalogue.Coefficient
{
    /// <summary>
    /// Layout of Zoom in Item of list of Coefficients
    /// </summary>
    [DoNotPruneType]
    [DoNotPrune]
    class CoeffListZoomInTemplate : UIUserPanel
    {
        /// <summary>
        /// Never assigned in this class, so the dispose check below normally sees null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates Zoom in Item of list of Coefficients
        /// </summary>
        public CoeffListZoomInTemplate()
		{
			InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the fixed English
            // texts set by the designer.
            initResource();
        }


        /// <summary>
        /// init resource at startup
        /// </summary>
        private void initResource()
        {
            uiLabelCodeText.Text = Catalogue.Localization.Resource.txt_CoeffCode;
            uiLabelValueText.Text = Catalogue.Localization.Resource.txt_CoeffValue;
            uiLabelOperationText.Text = Catalogue.Localization.Resource.txt_CoeffOperation;
            uiLabelRoundText.Text = Catalogue.Localization.Resource.txt_CoeffRound;
        }

        /// <summary>
        /// Overloaded onMouseDown to Play a sound when tapping on Item
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // The beep comes before the base handler so each press sounds regardless of what the
            // base handler does.
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Passes the Click event of the grid to the onClick function of the Item
        /// </summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">UIMouseEventArgs of event</param>
        private void uiGridPanel_Click(object sender, UIMouseEventArgs e)
        {
            // The grid panel fills the card and receives the taps; forwarding keeps the card
            // clickable as a list item.
            this.OnClick(e);
        }

        /// <summary>
        /// Passes the MouseUp event of the grid to the onMouseUp function of the Item
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">UIMouseEventArgs of event</param>
        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        /// <summary>
        /// Binds Item to render
        /// </summary>
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // The cast throws InvalidCastException for any non-Coefficient binding; the
                // detailed card accepts only Coefficient items.
                setData(this, (Coefficient)value);
            }
        }		

        /// <summary>
        /// Thread safety function to change visual rendering of Item
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="item">Data to be rendered</param>
        private void setData(object sender, Coefficient item)
        {
            // Binding may come from a worker thread, so the update is re-sent to the UI thread
            // through Invoke before touching any label.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(this.setData), new object[] { sender, item });
                return;
            }
            uiLabelCode.Text = Convert.ToString(item.Code);
            uiLabelValue.Text = Convert.ToString(item.Value);
            uiLabelRound.Text = Convert.ToString(item.Round);
            // Called after the other labels are set; it repeats the thread check itself so it can
            // also be called on its own.
            setOperationValue(sender, item);
        }

        /// <summary>
        /// Thread safety function to change visual rendering of Item
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="item">Data to be rendered</param>
        private void setOperationValue(object sender, Coefficient item)
        {
            if (this.InvokeRequired)
            {
                object[] oo = new object[] { sender, item };
                this.Invoke(new setDataDelegate(this.setOperationValue), oo);
                return;
            }
            // Only the exact strings "Division" and "Multiplication" are recognised, compared
            // case-sensitively; for any other value, including null, the label keeps whatever text
            // it already had, which may belong to the previously bound item.
            switch (item.Operation)
            {
                case "Division":
                    uiLabelOperation.Text = Catalogue.Localization.Resource.txt_CoeffOpDiv;
                    break;
                case "Multiplication":
                    uiLabelOperation.Text = Catalogue.Localization.Resource.txt_CoeffOpMulti;
                    break;
            }
        }
        
        /// <summary>
        /// Delegate for thread safety operation
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="item">The Data to be rendered</param>
        private delegate void setDataDelegate(object sender, Coefficient item);

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCodeText = new AdvUILabel();
            this.uiLabelCode = new AdvUILabel();
            this.uiLabelValueText = new AdvUILabel();
            this.uiLabelValue = new AdvUILabel();
            this.uiLabelOperationText = new AdvUILabel();
            this.uiLabelRoundText = new AdvUILabel();
            this.uiLabelRound = new AdvUILabel();
            this.uiLabelOperation = new AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelCodeText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelCode, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelValueText, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelValue, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelOperationText, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelRoundText, 0, 3);
            this.uiGridPanel.Children.Add(this.uiLabelRound, 1, 3);
            this.uiGridPanel.Children.Add(this.uiLabelOperation, 1, 2);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 524, 344);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_Click);
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelCodeText
            // 
            this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 174, 86);
            this.uiLabelCodeText.Name = "uiLabelCodeText";
            this.uiLabelCodeText.TabIndex = 1;
            this.uiLabelCodeText.Text = "Code";
            // 
            // uiLabelCode
            //
            this.uiLabelCode.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 349, 86);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 1;
            // 
            // uiLabelValueText
            // 
            this.uiLabelValueText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 174, 86);
            this.uiLabelValueText.Name = "uiLabelValueText";
            this.uiLabelValueText.TabIndex = 1;
            this.uiLabelValueText.Text = "Value";
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 349, 86);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.TabIndex = 2;
            // 
            // uiLabelOperationText
            // 
            this.uiLabelOperationText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 174, 86);
            this.uiLabelOperationText.Name = "uiLabelOperationText";
            this.uiLabelOperationText.TabIndex = 1;
            this.uiLabelOperationText.Text = "Operation";
            // 
            // uiLabelRoundText
            // 
            this.uiLabelRoundText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 174, 86);
            this.uiLabelRoundText.Name = "uiLabelRoundText";
            this.uiLabelRoundText.TabIndex = 1;
            this.uiLabelRoundText.Text = "Round";
            // 
            // uiLabelRound
            // 
            this.uiLabelRound.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelRound.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 349, 86);
            this.uiLabelRound.Name = "uiLabelRound";
            this.uiLabelRound.TabIndex = 1;
            // 
            // uiLabelOperation
            //
            this.uiLabelOperation.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 349, 86);
            this.uiLabelOperation.Name = "uiLabelOperation";
            this.uiLabelOperation.TabIndex = 2;
            // 
            // CoeffListZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 350);
            this.ResumeLayout();

		}
        #endregion
        
        /// <summary>
        /// uiGridPanel component of CoeffListZoomInTemplate
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        
        /// <summary>
        /// uiLabelCodeText component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelCodeText;

        /// <summary>
        /// uiLabelCode component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelCode;

        /// <summary>
        /// uiLabelValueText component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelValueText;
        
        /// <summary>
        /// uiLabelValue component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelValue;

        /// <summary>
        /// uiLabelOperationText component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelOperationText;

        /// <summary>
        /// uiLabelRoundText component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelRoundText;

        /// <summary>
        /// uiLabelRound component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelRound;

        /// <summary>
        /// uiLabelOperation component of CoeffListZoomInTemplate
        /// </summary>
        private AdvUILabel uiLabelOperation;

    }
}
