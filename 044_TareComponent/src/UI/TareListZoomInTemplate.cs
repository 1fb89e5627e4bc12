/*
 * Shows one tare's code, description and value as caption/value label pairs in a three-row grid.
 * The captions are loaded from TareDbManager at construction. Setting DataContext casts the value
 * to Tare and fills the value labels on the UI thread. A mouse press on the inner grid is
 * forwarded to the panel's own handler, which beeps before raising the base event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AdvUIControls;

using AdvUIControls.Media;
namespace TareComponent.UI
{
    public class TareListZoomInTemplate : Renvaren.UIElements.UIUserPanel
    {
        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelCodeText;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private AdvUIControls.AdvUILabel uiLabelDescriptionText;
        private AdvUIControls.AdvUILabel uiLabelDescription;
        private AdvUIControls.AdvUILabel uiLabelValueText;
        private AdvUIControls.AdvUILabel uiLabelValue;
        private IContainer components;

        public TareListZoomInTemplate()
        {
            InitializeComponent();
            initResource();
        }

        private void initResource()
        {
            uiLabelCodeText.Text = TareDbManager.Manager.GetCaption("Code");
            uiLabelDescriptionText.Text = TareDbManager.Manager.GetCaption("Description");
            uiLabelValueText.Text = TareDbManager.Manager.GetCaption("Value");
            
        }


        protected override void OnMouseDown(Renvaren.UIElements.UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The grid stretches over the whole panel, so its presses are rerouted here to keep the
        /// beep and the panel's own mouse events.
        /// </summary>
        private void uiGridPanelBack_MouseDown(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void uiGridPanelBack_MouseUp(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            OnMouseUp(e);
        }

        #region Public Properties

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // The value must be a Tare: another type fails the cast, and a null fails when
                // setData reads item.Code.
                setData(this, (Tare)value);
            }
        }
        #endregion Public Properties

        #region Display Methods

        private delegate void setDataDelegate(object sender, Tare item);
        private void setData(object sender, Tare item)
        {
            // Off the UI thread, this re-runs itself through a blocking Invoke and returns, so the
            // labels are only changed on their owning thread.
            if (InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }
            uiLabelCode.Text = Convert.ToString(item.Code);
            uiLabelDescription.Text = item.Description;
            uiLabelValue.Text = item.Value;
        }

        #endregion Display Methods


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column weights 50 and 100 split the width one third to captions and two thirds to
        /// values, for example 176 and 352 of 529.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDescriptionText = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.uiLabelValueText = new AdvUIControls.AdvUILabel();
            this.uiLabelValue = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiLabelCodeText, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelCode, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelDescriptionText, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelDescription, 1, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelValueText, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelValue, 1, 2);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 529, 339);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelBack.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
            this.uiGridPanelBack.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
            // 
            // uiLabelCodeText
            // 
            this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 176, 113);
            this.uiLabelCodeText.Name = "uiLabelCodeText";
            this.uiLabelCodeText.TabIndex = 1;
            this.uiLabelCodeText.Text = "Code";
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 352, 113);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 1;
            // 
            // uiLabelDescriptionText
            // 
            this.uiLabelDescriptionText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 176, 113);
            this.uiLabelDescriptionText.Name = "uiLabelDescriptionText";
            this.uiLabelDescriptionText.TabIndex = 1;
            this.uiLabelDescriptionText.Text = "Description";
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 352, 113);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.TabIndex = 2;
            // 
            // uiLabelValueText
            // 
            this.uiLabelValueText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 176, 113);
            this.uiLabelValueText.Name = "uiLabelValueText";
            this.uiLabelValueText.TabIndex = 1;
            this.uiLabelValueText.Text = "Value";
            
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 352, 113);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.TabIndex = 2;
            // 
            // TareListZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(520, 340);
            this.ResumeLayout();

        }
    }
}
