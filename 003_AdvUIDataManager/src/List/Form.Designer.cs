namespace AdvUIDataManager.List
{
    partial class Form
    {
        #region Designer file

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelCaption = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiCaptionPage = new AdvUIControls.AdvUILabel();
            this.tableCmd = new AccessLvl.TableCmd();
            this.uiProgressBar = new AdvUIControls.AdvUICaption();
            this.uiGridPanelData = new Renvaren.UIElements.UIGridPanel();
            this.wrapDataView = new AdvUIControls.WrapDataView();
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.tableCmd.SuspendLayout();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiGridPanelCaption, 0, 0);
            this.uiGridPanelBack.Children.Add(this.tableCmd, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiProgressBar, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiGridPanelData, 0, 1);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiGridPanelCaption
            // 
            this.uiGridPanelCaption.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanelCaption.Children.Add(this.uiCaptionPage, 0, 0);
            this.uiGridPanelCaption.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanelCaption.Name = "uiGridPanelCaption";
            this.uiGridPanelCaption.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // uiCaption
            // 
            this.uiCaption.AutoEllipsis = true;
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 15;
            this.uiCaption.TextPadding = new Renvaren.UIElements.Thickness(10, 10, 170, 10);
            this.uiCaption.WordWrap = false;
            // 
            // uiCaptionPage
            // 
            this.uiCaptionPage.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiCaptionPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 40, 0, 120, 40);
            this.uiCaptionPage.Name = "uiCaptionPage";
            this.uiCaptionPage.TabIndex = 15;
            this.uiCaptionPage.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.uiCaptionPage.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // tableCmd
            // 
            this.tableCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 80);
            this.tableCmd.Name = "tableCmd";
            this.tableCmd.TabIndex = 1;
            this.tableCmd.Click += new AccessLvl.TableCmd.ClickDelegate(tableCmd_Click);
            // 
            // uiProgressBar
            // 
            this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 150, 150, 150, 150, 340, 60);
            this.uiProgressBar.Name = "uiProgressBar";
            this.uiProgressBar.RoundedCornerRadius = 3;
            this.uiProgressBar.TabIndex = 2;
            this.uiProgressBar.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiGridPanelData
            // 
            this.uiGridPanelData.Children.Add(this.wrapDataView, 1, 0);
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 350);
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelData.TabIndex = 2;
            // 
            // wrapDataView
            // 
            this.wrapDataView.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.wrapDataView.BorderThickness = 0;
            this.wrapDataView.BounceMode = Renvaren.UIElements.BounceMode.None;
            this.wrapDataView.EnableScroll = false;
            this.wrapDataView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 530, 350);
            this.wrapDataView.Margin = new Renvaren.UIElements.Thickness(3);
            this.wrapDataView.Name = "wrapDataView";
            this.wrapDataView.Padding = new Renvaren.UIElements.Thickness(0);
            this.wrapDataView.RoundedCornerRadius = 0;
            this.wrapDataView.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.wrapDataView.TabIndex = 2;
            this.wrapDataView.VerticalScrollBarSize = 0;
            this.wrapDataView.ItemClicked += new System.EventHandler(wrapDataView_ItemClicked);
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Zoom;
            this.uiElementPanelControl.Children.Add(this.uiGridPanelBack);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form";
            this.Text = "ListForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.form_Closed);
            this.Load += new System.EventHandler(this.form_Load);
            this.tableCmd.ResumeLayout();
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCaption;
        private AdvUIControls.AdvUICaption uiCaption;
        private AdvUIControls.AdvUILabel uiCaptionPage;
        private AccessLvl.TableCmd tableCmd;
        protected Renvaren.UIElements.UIGridPanel uiGridPanelData;
        protected AdvUIControls.AdvUIButton uiButtonPrevTemplate;
        private AdvUIControls.WrapDataView wrapDataView;
        protected AdvUIControls.AdvUIButton uiButtonNextTemplate;
        private AdvUIControls.AdvUICaption uiProgressBar;
        protected AdvUIControls.AdvUISegmentedButton uiSegmentedButton;
        #endregion
    }
}
