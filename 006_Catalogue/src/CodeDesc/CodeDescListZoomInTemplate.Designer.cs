using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;


namespace Catalogue.CodeDesc
{
    public class CodeDescListZoomInTemplate : Renvaren.UIElements.UIUserPanel
    {

        private IContainer components;
        private UIGridPanel uiGridPanelBack;
        private AdvUILabel uiLabelCodeText;
        private AdvUILabel uiLabelCode;
        private AdvUILabel uiLabelDescriptionText;
        private AdvUILabel uiLabelDescription;

        #region Constructor; Init
        // ------------------------------------------------------
        public CodeDescListZoomInTemplate()
        {
            InitializeComponent();
            initResource();
        }

        private void initResource()
        {
            this.uiLabelCodeText.Text = Localization.Resource.txt_Code;
            this.uiLabelDescriptionText.Text = Localization.Resource.txt_Desc;
            return;
        }

        // ------------------------------------------------------
        #endregion
        #region Events fired by user
        // ------------------------------------------------------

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

        private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        #endregion
        #region Public (or protected) properties
        // ------------------------------------------------------
        

        public override object DataContext
        {
            set
            {
                base.DataContext = value;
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
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            this.uiLabelCode.Text = item.Code;
            this.uiLabelDescription.Text = item.Description;

        }
        #endregion

        #region Windows Designer Generated Code
        // ------------------------------------------------------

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
            this.uiLabelCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDescriptionText = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiLabelCodeText, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelCode, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelDescriptionText, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelDescription, 1, 1);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 334);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.MouseDown += new UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
            this.uiGridPanelBack.MouseUp += new UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
            // 
            // uiLabelCodeText
            // 
            this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 167);
            this.uiLabelCodeText.Name = "uiLabelCodeText";
            this.uiLabelCodeText.TabIndex = 1;
            this.uiLabelCodeText.Text = "Code";
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 167);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 1;
            // 
            // uiLabelDescriptionText
            // 
            this.uiLabelDescriptionText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 167);
            this.uiLabelDescriptionText.Name = "uiLabelDescriptionText";
            this.uiLabelDescriptionText.TabIndex = 1;
            this.uiLabelDescriptionText.Text = "Description";
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 167);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.TabIndex = 2;
            // 
            // CodeDescListZoomInTemplate
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(520, 340);
            this.ResumeLayout();

        }
        #endregion

    }
}
