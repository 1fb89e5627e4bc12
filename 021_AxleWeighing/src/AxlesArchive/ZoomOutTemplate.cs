/*
 * A small panel that shows one archived axle record in a grid with two columns and four rows.
 * Captions for id, axle count, total weight and direction sit on the left, and their values on the
 * right. Setting DataContext to an Axles row fills the value labels, switching to the UI thread
 * when needed; the AxleWeighing helpers compute the total and the count. Captions are localized
 * after the designer builds the controls. Mouse events on the inner grid are re-raised from the
 * panel itself, with a beep on press, so the whole template reacts as one item.
 */
using System;
using AdvUIControls;
using AdvUIControls.Media;
using AxleWeighing.AxlesArchive;
using DBLib.DataManager;
using Renvaren.Drawing;
using Renvaren.UIElements;

namespace AxleWeighing.AxlesArchive
{
    /// <summary>
    /// Summary description for ZoomOutTemplate.
    /// </summary>
    public class ZoomOutTemplate : UIUserPanel
    {
        #region Private Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid hosting all eight labels; it covers the panel, so it receives the mouse input that
        /// the handlers below forward.
        /// </summary>
        private UIGridPanel uiGridPanel;
        /// <summary>
        /// The lbl fields are captions written by initResource; the txt fields hold the values
        /// written by setData.
        /// </summary>
        private AdvUILabel lblId;
        private AdvUILabel lblAxlesNumber;
        private AdvUILabel txtAxlesNumber;
        private AdvUILabel lblTotal;
        private AdvUILabel txtTotal;
        private AdvUILabel txtId;
        private AdvUILabel lblDirection;
        private AdvUILabel txtDirection;

        #endregion // Private Fields

        #region Ctro & Dtror

        /// <summary>
        /// Initializes a new instance of the ZoomOutTemplate class.
        /// </summary>
        public ZoomOutTemplate()
        {
            //
            // Required for Renvaren Designer support
            //
            InitializeComponent();
            // Must follow InitializeComponent, because the caption labels it writes are created
            // there.
            initResource();
        }

        #endregion // Ctro & Dtror

        #region Private Methods

        /// <summary>
        /// Carica risorse per la lingua
        /// </summary>
        private void initResource()
        {
            // The id caption comes from the archive database manager, while the other captions
            // come from the module's resources.
            lblId.Text = AxlesDbManager.Manager.GetCaption("Id");
            lblAxlesNumber.Text = global::AxleWeighing.Resources.Resource.txt_Axles;
            lblTotal.Text = global::AxleWeighing.Resources.Resource.txt_TotWeight;
            lblDirection.Text = global::AxleWeighing.Resources.Resource.txt_Direction;
        }

        /// <summary>
        /// uiGridPanel_Click
        /// </summary>
        private void uiGridPanel_Click(object sender, UIMouseEventArgs e)
        {
            // Re-raised from the panel so that handlers attached to the template, not to the inner
            // grid, see the click.
            OnClick(e);
        }

        /// <summary>
        /// uiGridPanel_MouseDown
        /// </summary>
        private void uiGridPanel_MouseDown(object sender, UIMouseEventArgs e)
        {
            // The beep plays on every press, before the event is re-raised.
            Beeper.Instance.Play();

            OnMouseDown(e);
        }

        /// <summary>
        /// uiGridPanel_MouseUp
        /// </summary>
        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            OnMouseUp(e);
        }

        #endregion // Private Methods

        #region Public Properties

        /// <summary>
        /// DataContext
        /// </summary>
        public override object DataContext
        {
            get { return base.DataContext; }
            set
            {
                base.DataContext = value;
                // The value is cast to Axles, so only archive rows can be assigned, and setData
                // runs after the base has stored the value.
                setData(this, (Axles)value);
            }
        }

        #endregion // Public Properties

        #region Private Delegates

        /// <summary>
        /// Defines the signature for the delegate of setData method
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="item">item</param>
        private delegate void setDataDelegate(object sender, Axles item);
        
        #endregion // Private Delegates

        #region Data Methods

        /// <summary>
        /// setData
        /// </summary>
        private void setData(object sender, Axles item)
        {
            // Controls must be updated on the thread that owns them. When called from another
            // thread, the call is re-issued synchronously through Invoke and this invocation
            // returns without touching the labels.
            if (InvokeRequired)
            {
                Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            // ID
            txtId.Text = Convert.ToString(item.Id);
            // Total
            txtTotal.Text = AxleWeighing.GetTotalAxles(item);
            // Axles
            txtAxlesNumber.Text = Convert.ToString(AxleWeighing.GetAxlesNumber(item));
            // Direction
            txtDirection.Text = item.Direction;
        }

        #endregion // Data Methods

        #region Disposing Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is only disposed on an explicit Dispose, not from a
            // finalizer.
            if(disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.lblId = new AdvUIControls.AdvUILabel();
            this.lblAxlesNumber = new AdvUIControls.AdvUILabel();
            this.txtAxlesNumber = new AdvUIControls.AdvUILabel();
            this.lblTotal = new AdvUIControls.AdvUILabel();
            this.txtTotal = new AdvUIControls.AdvUILabel();
            this.txtId = new AdvUIControls.AdvUILabel();
            this.lblDirection = new AdvUIControls.AdvUILabel();
            this.txtDirection = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.lblId, 0, 0);
            this.uiGridPanel.Children.Add(this.lblAxlesNumber, 0, 1);
            this.uiGridPanel.Children.Add(this.txtAxlesNumber, 1, 1);
            this.uiGridPanel.Children.Add(this.lblTotal, 0, 2);
            this.uiGridPanel.Children.Add(this.txtTotal, 1, 2);
            this.uiGridPanel.Children.Add(this.txtId, 1, 0);
            this.uiGridPanel.Children.Add(this.lblDirection, 0, 3);
            this.uiGridPanel.Children.Add(this.txtDirection, 1, 3);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 104);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseDown);
            this.uiGridPanel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_Click);
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // lblId
            // 
            this.lblId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.lblId.Name = "lblId";
            this.lblId.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblId.Text = "Id";
            // 
            // lblAxlesNumber
            // 
            this.lblAxlesNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.lblAxlesNumber.Name = "lblAxlesNumber";
            this.lblAxlesNumber.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblAxlesNumber.TabIndex = 1;
            this.lblAxlesNumber.Text = "Axles";
            // 
            // txtAxlesNumber
            // 
            this.txtAxlesNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.txtAxlesNumber.Name = "txtAxlesNumber";
            this.txtAxlesNumber.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtAxlesNumber.TabIndex = 2;
            this.txtAxlesNumber.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // lblTotal
            // 
            this.lblTotal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "Total weight";
            // 
            // txtTotal
            // 
            this.txtTotal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtTotal.TabIndex = 2;
            this.txtTotal.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // txtId
            // 
            this.txtId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.txtId.Name = "txtId";
            this.txtId.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtId.TabIndex = 3;
            this.txtId.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // lblDirection
            // 
            this.lblDirection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.lblDirection.TabIndex = 1;
            this.lblDirection.Text = "Direction";
            // 
            // txtDirection
            // 
            this.txtDirection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 127, 26);
            this.txtDirection.Name = "txtDirection";
            this.txtDirection.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.txtDirection.TabIndex = 2;
            this.txtDirection.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // ZoomOutTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(260, 110);
            this.ResumeLayout();
        }
        #endregion
    }
}
