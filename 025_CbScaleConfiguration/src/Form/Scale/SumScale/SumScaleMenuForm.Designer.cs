namespace CbScaleConfiguration.Form.Scale.SumScale
{
    partial class SumScaleMenuForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SumScaleMenuForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pGrid = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.pSave = new DorteTor.AdvUIControls.AdvUIButton();
            this.pCfgSumScaleMenu = new CbScaleConfiguration.Panel.SumScale.SumScaleMenu();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).SuspendElementLayout();
            ((Renvaren.UIElements.UIElement)(this.pCfgSumScaleMenu)).SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(((Renvaren.UIElements.UIElement)(this.pGrid)));
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(((Renvaren.UIElements.UIElement)(this.pCfgSumScaleMenu)));
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pGrid
            // 
            this.pGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            ((Renvaren.UIElements.UIPanel)(this.pGrid)).Children.Add(((Renvaren.UIElements.UIElement)(this.pBtnClose)));
            ((Renvaren.UIElements.UIPanel)(this.pGrid)).Children.Add(((Renvaren.UIElements.UIElement)(this.pSave)));
            ((Renvaren.UIElements.UIScrollView)(this.pGrid)).EnableScroll = false;
            ((Renvaren.UIElements.UIRectangle)(this.pGrid)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            ((Renvaren.UIElements.UIRectangle)(this.pGrid)).Name = "pGrid";
            this.pGrid.Rows = 1;
            ((Renvaren.UIElements.UIElement)(this.pGrid)).TabIndex = 1;
            // 
            // pBtnClose
            // 
            ((Renvaren.UIElements.UIRectangle)(this.pBtnClose)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            ((Renvaren.UIElements.UIRectangle)(this.pBtnClose)).Name = "pBtnClose";
            this.pBtnClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnClose.SmartImage")));
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            ((Renvaren.UIElements.UIElement)(this.pBtnClose)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pSave
            // 
            ((Renvaren.UIElements.UIRectangle)(this.pSave)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            ((Renvaren.UIElements.UIRectangle)(this.pSave)).Name = "pSave";
            this.pSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pSave.SmartImage")));
            ((Renvaren.UIElements.UIElement)(this.pSave)).TabIndex = 1;
            resources.ApplyResources(this.pSave, "pSave");
            ((Renvaren.UIElements.UIElement)(this.pSave)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.pSave_Click);
            // 
            // pCfgSumScaleMenu
            // 
            ((Renvaren.UIElements.UIScrollView)(this.pCfgSumScaleMenu)).BounceMode = Renvaren.UIElements.BounceMode.VerticalOnly;
            ((Renvaren.UIElements.UIRectangle)(this.pCfgSumScaleMenu)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            ((Renvaren.UIElements.UIRectangle)(this.pCfgSumScaleMenu)).Name = "pCfgSumScaleMenu";
            ((Renvaren.UIElements.UIElement)(this.pCfgSumScaleMenu)).TabIndex = 2;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            ((Renvaren.UIElements.UIRectangle)(this.uiTextBoxButton1)).BackColor = System.Drawing.Color.Transparent;
            ((Renvaren.UIElements.UIRectangle)(this.uiTextBoxButton1)).BorderThickness = 0;
            ((Renvaren.UIElements.UIRectangle)(this.uiTextBoxButton1)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            ((Renvaren.UIElements.UIRectangle)(this.uiTextBoxButton1)).Name = "uiTextBoxButton1";
            ((Renvaren.UIElements.UIButton)(this.uiTextBoxButton1)).PressedBackground.BackColor = System.Drawing.Color.Transparent;
            ((Renvaren.UIElements.UILabel)(this.uiTextBoxButton1)).StateIcon = Renvaren.UIElements.StateIcon.Close;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextBoxNotEmpty;
            // 
            // SumScaleMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SumScaleMenuForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).ResumeElementLayout(false);
            ((Renvaren.UIElements.UIElement)(this.pCfgSumScaleMenu)).ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private Renvaren.UIElements.UIUniformGrid pGrid;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
        private Panel.SumScale.SumScaleMenu pCfgSumScaleMenu;
        private DorteTor.AdvUIControls.AdvUIButton pSave;


    }
}
