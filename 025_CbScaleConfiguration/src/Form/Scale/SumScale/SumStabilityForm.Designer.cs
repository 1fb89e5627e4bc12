namespace CbScaleConfiguration.Form.Scale.SumScale
{
    partial class SumStabilityForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SumStabilityForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.stabilityPanel1 = new CbScaleConfiguration.Panel.SumScale.SumStabilityPanel();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).SuspendElementLayout();
            ((Renvaren.UIElements.UIElement)(this.stabilityPanel1)).SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(((Renvaren.UIElements.UIElement)(this.stabilityPanel1)));
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(((Renvaren.UIElements.UIElement)(this.pBtnClose)));
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // stabilityPanel1
            // 
            ((Renvaren.UIElements.UIRectangle)(this.stabilityPanel1)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            ((Renvaren.UIElements.UIRectangle)(this.stabilityPanel1)).Name = "stabilityPanel1";
            ((Renvaren.UIElements.UIElement)(this.stabilityPanel1)).TabIndex = 2;
            // 
            // pBtnClose
            // 
            ((Renvaren.UIElements.UIRectangle)(this.pBtnClose)).BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            ((Renvaren.UIElements.UIControl)(this.pBtnClose)).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(35)))), ((int)(((byte)(126)))));
            ((Renvaren.UIElements.UIRectangle)(this.pBtnClose)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
            ((Renvaren.UIElements.UIRectangle)(this.pBtnClose)).Name = "pBtnClose";
            ((Renvaren.UIElements.UIButton)(this.pBtnClose)).PressedBackground.BackColor = System.Drawing.Color.Transparent;
            ((Renvaren.UIElements.UIElement)(this.pBtnClose)).TabIndex = 3;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            ((Renvaren.UIElements.UIElement)(this.pBtnClose)).Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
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
            // SumStabilityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SumStabilityForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).ResumeElementLayout(false);
            ((Renvaren.UIElements.UIElement)(this.stabilityPanel1)).ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private CbScaleConfiguration.Panel.SumScale.SumStabilityPanel stabilityPanel1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;


    }
}
