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
    /// Layout of Item of list of Coefficients
    /// </summary>
    [DoNotPruneType]
    [DoNotPrune]
    public class CoeffListTemplate : UIUserPanel
    {
        /// <summary>
        /// Never assigned in this class, so the dispose check below normally sees null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates new Item of list of Coefficients
        /// </summary>
        public CoeffListTemplate()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Overloaded onMouseDown to Play a sound when tapping on Item
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // The beep is played before the base handler, so every press on the card sounds even
            // if a later handler cancels or consumes it.
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Passes the Click event of the grid to the onClick function of the Item
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">UIMouseEventArgs of event</param>
        private void uiUniformGrid_Click(object sender, UIMouseEventArgs e)
        {
            // The grid covers the whole card and receives the taps, so clicks are forwarded here;
            // without this the list would not see a tap on the card as a click on the item.
            this.OnClick(e);
        }

        /// <summary>
        /// Passes the MouseUp event of the grid to the onMouseUp function of the Item
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">UIMouseEventArgs of event</param>
        private void uiUniformGrid_MouseUp(object sender, UIMouseEventArgs e)
        {
            // Forwarded for the same reason as clicks: the grid covers the card and would
            // otherwise swallow the release.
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
                // The cast throws InvalidCastException if anything other than a Coefficient is
                // bound, so the list must only hold Coefficient items.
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
            // Binding can happen off the UI thread, so the call is marshalled back through Invoke
            // with the same arguments before any label is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(this.setData), new object[] { sender, item });
                return;
            }
            // Convert.ToString gives an empty string for a null value, so a missing code or value
            // shows as a blank line rather than failing.
            uiLabelCode.Text = Convert.ToString(item.Code);
            uiLabelValue.Text = Convert.ToString(item.Value);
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
            // Only managed components are released on an explicit dispose; the finalizer path
            // leaves them to the base class.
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
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiLabelCode = new AdvUILabel();
            this.uiLabelValue = new AdvUILabel();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiLabelCode);
            this.uiUniformGrid.Children.Add(this.uiLabelValue);
            this.uiUniformGrid.Columns = 1;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 194, 49);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiUniformGrid_Click);
            this.uiUniformGrid.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiUniformGrid_MouseUp);
            // 
            // uiLabelCode
            //
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 194, 24);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3);
            //
            // uiLabelValue
            //
            this.uiLabelValue.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 194, 24);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelValue.TabIndex = 1;
            // 
            // CoeffListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(200, 55);
            this.ResumeLayout();

		}
        #endregion

        /// <summary>
        /// uiUniformGrid component of CoeffListTemplate
        /// </summary>
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;

        /// <summary>
        /// uiLabelCode component of CoeffListTemplate
        /// </summary>
        private AdvUILabel uiLabelCode;

        /// <summary>
        /// uiLabelValue component of CoeffListTemplate
        /// </summary>
        private AdvUILabel uiLabelValue;

    }
}
