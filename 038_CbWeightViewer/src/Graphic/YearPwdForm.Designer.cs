namespace CbWeightViewer.Graphic
{
    using DorteTor.AdvUIControls;
    using Renvaren.UIElements;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    partial class YearPwdForm
    {
        private IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UITextBoxButton uiTextBoxButton1;
        private UIUniformGrid uiUniformGrid1;
        private AdvUIButton pBtnCancel;
        private AdvUIButton pBtnConfirm;
        private UIGridPanel uiGridPanel1;
        private AdvUICaption pLblTitle;
        private AdvUITabPanel uiTabPanel;
        private UITabPage uiTabYearlyPassword;
        private UITabPage uiTabOneTimePassword;
        private UIGridPanel uiGridPanel2;
        private AdvUILabel pLblUser;
        private AdvUITextBox pTxtUser;
        private UITextBoxButton uiTextBoxButton4;
        private AdvUILabel pLblPwd;
        private AdvUITextBox pTxtPwd;
        private UITextBoxButton uiTextBoxButton5;
        private UIGridPanel pGridOneTimeParams;
        private AdvUILabel pLblUserOT;
        private AdvUITextBox pTxtUserOT;
        private UITextBoxButton uiTextBoxButton2;
        private AdvUILabel pLblPwdOT;
        private AdvUITextBox pTxtPwdOT;
        private UITextBoxButton uiTextBoxButton3;
        private AdvUILabel pLblYear;
        private AdvUILabel pLblYearValue;
        private AdvUILabel pLblAccessCount;
        private AdvUILabel pLblAccessCountValue;
        private AdvUILabel pLblSerialNumber;
        private AdvUILabel pLblSerialNumberValue;
        private UIGridPanel uiGridPanel3;
        private AdvUILabel uiLabelWarning;
        private AdvUIButton uiImageButton;
        private AdvUIButton uiImageButton2;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YearPwdForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiTabPanel = new DorteTor.AdvUIControls.AdvUITabPanel();
            this.uiTabYearlyPassword = new Renvaren.UIElements.UITabPage();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pLblUser = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtUser = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblPwd = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtPwd = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblYear = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblYearValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiTabOneTimePassword = new Renvaren.UIElements.UITabPage();
            this.pGridOneTimeParams = new Renvaren.UIElements.UIGridPanel();
            this.pLblUserOT = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtUserOT = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblPwdOT = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtPwdOT = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblAccessCount = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblAccessCountValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblSerialNumber = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblSerialNumberValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelWarning = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiImageButton = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiImageButton2 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnConfirm);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            resources.ApplyResources(this.pBtnCancel, "pBtnCancel");
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            // 
            // pBtnConfirm
            // 
            this.pBtnConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pBtnConfirm.Name = "pBtnConfirm";
            this.pBtnConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnConfirm.SmartImage")));
            this.pBtnConfirm.TabIndex = 1;
            resources.ApplyResources(this.pBtnConfirm, "pBtnConfirm");
            this.pBtnConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnConfirm_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiTabPanel, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // uiTabPanel
            // 
            this.uiTabPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 320);
            this.uiTabPanel.Name = "uiTabPanel";
            this.uiTabPanel.TabIndex = 4;
            this.uiTabPanel.TabPages.Add(this.uiTabYearlyPassword);
            this.uiTabPanel.TabPages.Add(this.uiTabOneTimePassword);
            // 
            // uiTabYearlyPassword
            // 
            this.uiTabYearlyPassword.Children.Add(this.uiGridPanel2);
            this.uiTabYearlyPassword.Name = "uiTabYearlyPassword";
            resources.ApplyResources(this.uiTabYearlyPassword, "uiTabYearlyPassword");
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.pLblUser, 0, 1);
            this.uiGridPanel2.Children.Add(this.pTxtUser, 1, 1);
            this.uiGridPanel2.Children.Add(this.pLblPwd, 0, 2);
            this.uiGridPanel2.Children.Add(this.pTxtPwd, 1, 2);
            this.uiGridPanel2.Children.Add(this.pLblYear, 0, 0);
            this.uiGridPanel2.Children.Add(this.pLblYearValue, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 340);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // pLblUser
            // 
            this.pLblUser.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pLblUser.Name = "pLblUser";
            resources.ApplyResources(this.pLblUser, "pLblUser");
            this.pLblUser.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtUser
            // 
            this.pTxtUser.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtUser.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Text;
            this.pTxtUser.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pTxtUser.Name = "pTxtUser";
            this.pTxtUser.TabIndex = 1;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.ResetValue;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.NotEnabled;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // pLblPwd
            // 
            this.pLblPwd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pLblPwd.Name = "pLblPwd";
            this.pLblPwd.TabIndex = 2;
            resources.ApplyResources(this.pLblPwd, "pLblPwd");
            this.pLblPwd.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtPwd
            // 
            this.pTxtPwd.Buttons.Add(this.uiTextBoxButton5);
            this.pTxtPwd.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Text;
            this.pTxtPwd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pTxtPwd.Name = "pTxtPwd";
            this.pTxtPwd.PasswordChar = '*';
            this.pTxtPwd.TabIndex = 1;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.ResetValue;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.NotEnabled;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // pLblYear
            // 
            this.pLblYear.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pLblYear.Name = "pLblYear";
            this.pLblYear.TabIndex = 3;
            resources.ApplyResources(this.pLblYear, "pLblYear");
            this.pLblYear.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblYearValue
            // 
            this.pLblYearValue.BorderThickness = 1;
            this.pLblYearValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pLblYearValue.Name = "pLblYearValue";
            this.pLblYearValue.TabIndex = 4;
            // 
            // uiTabOneTimePassword
            // 
            this.uiTabOneTimePassword.Children.Add(this.pGridOneTimeParams);
            this.uiTabOneTimePassword.Name = "uiTabOneTimePassword";
            resources.ApplyResources(this.uiTabOneTimePassword, "uiTabOneTimePassword");
            // 
            // pGridOneTimeParams
            // 
            this.pGridOneTimeParams.Children.Add(this.pLblUserOT, 0, 2);
            this.pGridOneTimeParams.Children.Add(this.pTxtUserOT, 1, 2);
            this.pGridOneTimeParams.Children.Add(this.pLblPwdOT, 0, 3);
            this.pGridOneTimeParams.Children.Add(this.pTxtPwdOT, 1, 3);
            this.pGridOneTimeParams.Children.Add(this.pLblAccessCount, 0, 0);
            this.pGridOneTimeParams.Children.Add(this.pLblAccessCountValue, 1, 0);
            this.pGridOneTimeParams.Children.Add(this.pLblSerialNumber, 0, 1);
            this.pGridOneTimeParams.Children.Add(this.pLblSerialNumberValue, 1, 1);
            this.pGridOneTimeParams.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridOneTimeParams.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridOneTimeParams.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 340);
            this.pGridOneTimeParams.Name = "pGridOneTimeParams";
            this.pGridOneTimeParams.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pGridOneTimeParams.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pGridOneTimeParams.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pGridOneTimeParams.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pGridOneTimeParams.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // pLblUserOT
            // 
            this.pLblUserOT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pLblUserOT.Name = "pLblUserOT";
            resources.ApplyResources(this.pLblUserOT, "pLblUserOT");
            this.pLblUserOT.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtUserOT
            // 
            this.pTxtUserOT.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtUserOT.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Text;
            this.pTxtUserOT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pTxtUserOT.Name = "pTxtUserOT";
            this.pTxtUserOT.ShowKeyboardOnFocus = true;
            this.pTxtUserOT.TabIndex = 1;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.ResetValue;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.NotEnabled;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // pLblPwdOT
            // 
            this.pLblPwdOT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pLblPwdOT.Name = "pLblPwdOT";
            this.pLblPwdOT.TabIndex = 2;
            resources.ApplyResources(this.pLblPwdOT, "pLblPwdOT");
            this.pLblPwdOT.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtPwdOT
            // 
            this.pTxtPwdOT.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtPwdOT.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Text;
            this.pTxtPwdOT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pTxtPwdOT.Name = "pTxtPwdOT";
            this.pTxtPwdOT.PasswordChar = '*';
            this.pTxtPwdOT.ShowKeyboardOnFocus = true;
            this.pTxtPwdOT.TabIndex = 1;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.ResetValue;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.NotEnabled;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // pLblAccessCount
            // 
            this.pLblAccessCount.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pLblAccessCount.Name = "pLblAccessCount";
            this.pLblAccessCount.TabIndex = 3;
            resources.ApplyResources(this.pLblAccessCount, "pLblAccessCount");
            this.pLblAccessCount.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblAccessCountValue
            // 
            this.pLblAccessCountValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pLblAccessCountValue.Name = "pLblAccessCountValue";
            this.pLblAccessCountValue.TabIndex = 4;
            // 
            // pLblSerialNumber
            // 
            this.pLblSerialNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pLblSerialNumber.Name = "pLblSerialNumber";
            this.pLblSerialNumber.TabIndex = 5;
            resources.ApplyResources(this.pLblSerialNumber, "pLblSerialNumber");
            this.pLblSerialNumber.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblSerialNumberValue
            // 
            this.pLblSerialNumberValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 60);
            this.pLblSerialNumberValue.Name = "pLblSerialNumberValue";
            this.pLblSerialNumberValue.TabIndex = 6;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ResetValue;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.NotEnabled;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.BorderThickness = 1;
            this.uiGridPanel3.Children.Add(this.uiLabelWarning, 1, 0);
            this.uiGridPanel3.Children.Add(this.uiImageButton, 0, 0);
            this.uiGridPanel3.Children.Add(this.uiImageButton2, 2, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(65D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(65D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 0, 5, 0, 630, 60);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // uiLabelWarning
            // 
            this.uiLabelWarning.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 498, 58);
            this.uiLabelWarning.Name = "uiLabelWarning";
            this.uiLabelWarning.TabIndex = 12;
            resources.ApplyResources(this.uiLabelWarning, "uiLabelWarning");
            this.uiLabelWarning.TextAlignment = Renvaren.Drawing.Alignment.Top;
            // 
            // uiImageButton
            // 
            this.uiImageButton.IsHitTestVisible = false;
            this.uiImageButton.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 65, 58);
            this.uiImageButton.Name = "uiImageButton";
            this.uiImageButton.RoundedCornerRadius = 0;
            this.uiImageButton.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiImageButton.SmartImage")));
            this.uiImageButton.TabIndex = 9;
            this.uiImageButton.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            // 
            // uiImageButton2
            // 
            this.uiImageButton2.IsHitTestVisible = false;
            this.uiImageButton2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 65, 58);
            this.uiImageButton2.Name = "uiImageButton2";
            this.uiImageButton2.RoundedCornerRadius = 0;
            this.uiImageButton2.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiImageButton2.SmartImage")));
            this.uiImageButton2.TabIndex = 9;
            this.uiImageButton2.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            // 
            // YearPwdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "YearPwdForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
