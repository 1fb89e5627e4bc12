/*
 * Card template that shows one code–description record as two stacked labels, the code above the
 * description, in a 265 by 110 rounded panel. Setting DataContext stores the value and copies its
 * Code and Description into the labels, moving onto the UI thread first when needed. Mouse presses
 * on the inner grid are routed through the overridden OnMouseDown, which beeps before passing the
 * event on. Mouse releases go straight to the base handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;

namespace Catalogue.CodeDesc
{
    public class CodeDescListTemplate : Renvaren.UIElements.UIUserPanel
    {
        #region Designer

        private IContainer components;
        private UIGridPanel uiGridPanelBack;
        private AdvUILabel uiLabelCode;
        private AdvUILabel uiLabelDescription;

        #endregion

        #region Constructor, Init

        public CodeDescListTemplate()
        {
            InitializeComponent();
        }

        #endregion

        #region Events
        /// <summary>
        /// Beep on mouse down, in both cases relay click event to parent
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }


        // ------------------------------------------------------

        private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e)
        {
            // Going through the override rather than the base makes a press on the grid beep just
            // like a press on the panel itself.
            OnMouseDown(e);
        }

        #endregion

        #region Data

        /// <summary>
        /// Data context
        /// </summary>
        public override object DataContext
        {
            set
            {
                base.DataContext = value;
                // The value must be a CodeDesc, because it is cast before its Code and Description
                // are read into the labels.
                this.setData(this, (CodeDesc)value);
            }

            get
            {
                return base.DataContext;
            }
        }

        #endregion
        #region Set data

        private delegate void setDataDelegate(object sender, CodeDesc item);

        private void setData(object sender, CodeDesc item)
        {
            // Off the UI thread, the method calls itself again synchronously through Invoke on the
            // control's thread and then returns. The label texts are therefore only set on the
            // thread that owns the labels.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            this.uiLabelCode.Text = item.Code;
            this.uiLabelDescription.Text = item.Description;

        }
        #endregion

        #region Designer Code
        /// <summary>
        /// Component destructor
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // ------------------------------------------------------

        private void InitializeComponent()
        {
            this.uiGridPanelBack = new UIGridPanel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiLabelCode, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelDescription, 0, 1);
            this.uiGridPanelBack.Columns.Add(new GridLinePosition(100, GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 259, 104);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new GridLinePosition(50, GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Rows.Add(new GridLinePosition(100, GridLineValueType.Percentage, true));
            this.uiGridPanelBack.MouseDown += new UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
            this.uiGridPanelBack.MouseUp += new UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 259, 34);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Thickness(3);
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelDescription.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 259, 69);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.Padding = new Thickness(3);
            this.uiLabelDescription.TabIndex = 1;
            // 
            // CodeDescListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(265, 110);
            this.ResumeLayout();

        }
        #endregion

    }
}
