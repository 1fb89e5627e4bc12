using AdvUIControls;
using Renvaren.UIElements;
using System;

namespace FtpClient.Config
{
    partial class ConfigPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UIGridPanel uiGridPanelParameters;
        private AdvUILabel uiLabelHost;
        private AdvUITextBox uiTextBoxHost;
        private UITextBoxButton uiTextBoxButton1;
        private AdvUILabel uiLabelUserName;
        private AdvUITextBox uiTextBoxUserName;
        private UITextBoxButton uiTextBoxButton2;
        private AdvUILabel uiLabelPassword;
        private AdvUITextBox uiTextBoxPassword;
        private UITextBoxButton uiTextBoxButton3;
        private AdvUILabel uiLabelPort;
        private AdvUITextBox uiTextBoxPort;
        private UITextBoxButton uiTextBoxButton4;
        private AdvUILabel uiLabelProtocol;
        private AdvUIComboBox uiComboProtocol;
        private AdvUIButton uiButtonTest;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPanel));
            this.uiGridPanelParameters = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelHost = new AdvUIControls.AdvUILabel();
            this.uiTextBoxHost = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelUserName = new AdvUIControls.AdvUILabel();
            this.uiTextBoxUserName = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelPassword = new AdvUIControls.AdvUILabel();
            this.uiTextBoxPassword = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelPort = new AdvUIControls.AdvUILabel();
            this.uiTextBoxPort = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelProtocol = new AdvUIControls.AdvUILabel();
            this.uiComboProtocol = new AdvUIControls.AdvUIComboBox();
            this.uiButtonTest = new AdvUIControls.AdvUIButton();
            ((Renvaren.UIElements.UIElement)(this)).SuspendLayout();
            // 
            // uiGridPanelParameters
            // 
            this.uiGridPanelParameters.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanelParameters.Children.Add(this.uiLabelHost, 0, 0);
            this.uiGridPanelParameters.Children.Add(this.uiTextBoxHost, 1, 0);
            this.uiGridPanelParameters.Children.Add(this.uiLabelUserName, 0, 1);
            this.uiGridPanelParameters.Children.Add(this.uiTextBoxUserName, 1, 1);
            this.uiGridPanelParameters.Children.Add(this.uiLabelPassword, 0, 2);
            this.uiGridPanelParameters.Children.Add(this.uiTextBoxPassword, 1, 2);
            this.uiGridPanelParameters.Children.Add(this.uiLabelPort, 0, 3);
            this.uiGridPanelParameters.Children.Add(this.uiTextBoxPort, 1, 3);
            this.uiGridPanelParameters.Children.Add(this.uiLabelProtocol, 0, 4);
            this.uiGridPanelParameters.Children.Add(this.uiComboProtocol, 1, 4);
            this.uiGridPanelParameters.Children.Add(this.uiButtonTest, 1, 5);
            this.uiGridPanelParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(40F, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelParameters.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 480);
            this.uiGridPanelParameters.Name = "uiGridPanelParameters";
            this.uiGridPanelParameters.Padding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiGridPanelParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(70F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelParameters.TabIndex = 2;
            // 
            // uiLabelHost
            // 
            this.uiLabelHost.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 174, 74);
            this.uiLabelHost.Name = "uiLabelHost";
            this.uiLabelHost.Text = "Host";
            // 
            // uiTextBoxHost
            // 
            this.uiTextBoxHost.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextBoxHost.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Host", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxHost.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 444, 74);
            this.uiTextBoxHost.Name = "uiTextBoxHost";
            this.uiTextBoxHost.TabIndex = 1;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.ShowOnHover;
            // 
            // uiLabelUserName
            // 
            this.uiLabelUserName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 174, 74);
            this.uiLabelUserName.Name = "uiLabelUserName";
            this.uiLabelUserName.TabIndex = 2;
            this.uiLabelUserName.Text = "Username";
            // 
            // uiTextBoxUserName
            // 
            this.uiTextBoxUserName.Buttons.Add(this.uiTextBoxButton2);
            this.uiTextBoxUserName.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "UserName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxUserName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 444, 74);
            this.uiTextBoxUserName.Name = "uiTextBoxUserName";
            this.uiTextBoxUserName.TabIndex = 1;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.ShowOnHover;
            // 
            // uiLabelPassword
            // 
            this.uiLabelPassword.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 174, 74);
            this.uiLabelPassword.Name = "uiLabelPassword";
            this.uiLabelPassword.TabIndex = 3;
            this.uiLabelPassword.Text = "Password";
            // 
            // uiTextBoxPassword
            // 
            this.uiTextBoxPassword.Buttons.Add(this.uiTextBoxButton3);
            this.uiTextBoxPassword.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Password", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxPassword.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 444, 74);
            this.uiTextBoxPassword.Name = "uiTextBoxPassword";
            this.uiTextBoxPassword.TabIndex = 1;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.ShowOnHover;
            // 
            // uiLabelPort
            // 
            this.uiLabelPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 174, 74);
            this.uiLabelPort.Name = "uiLabelPort";
            this.uiLabelPort.TabIndex = 3;
            this.uiLabelPort.Text = "Port";
            // 
            // uiTextBoxPort
            // 
            this.uiTextBoxPort.Buttons.Add(this.uiTextBoxButton4);
            this.uiTextBoxPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Port", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxPort.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.uiTextBoxPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 444, 74);
            this.uiTextBoxPort.Name = "uiTextBoxPort";
            this.uiTextBoxPort.TabIndex = 1;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.ShowOnHover;
            // 
            // uiLabelProtocol
            // 
            this.uiLabelProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 174, 64);
            this.uiLabelProtocol.Name = "uiLabelProtocol";
            this.uiLabelProtocol.TabIndex = 4;
            this.uiLabelProtocol.Text = "Protocol";
            // 
            // uiComboProtocol
            // 
            this.uiComboProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 444, 64);
            this.uiComboProtocol.Name = "uiComboProtocol";
            this.uiComboProtocol.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Protocol", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiComboProtocol.TabIndex = 5;
            // 
            // uiButtonTest
            // 
            this.uiButtonTest.Accent = true;
            this.uiButtonTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(233)))), ((int)(((byte)(182)))));
            this.uiButtonTest.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(202)))), ((int)(((byte)(158)))));
            this.uiButtonTest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 444, 74);
            this.uiButtonTest.Name = "uiButtonTest";
            this.uiButtonTest.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTest.SmartImage")));
            this.uiButtonTest.TabIndex = 1;
            this.uiButtonTest.Text = "FTP/SFTP Test";
            this.uiButtonTest.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTest_Click);
            // 
            // ConfigPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanelParameters);
            this.Size = new System.Drawing.Size(640, 480);
            ((Renvaren.UIElements.UIElement)(this)).ResumeLayout();

        }

        #endregion
    }
}
