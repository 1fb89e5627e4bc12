/*
 * Modal dialog for sending a test e-mail from values typed into five fields. Its constructor is
 * private, so ShowEmailTestForm is the only way to open it, and it blocks until the dialog closes.
 * Construction builds the layout, applies localized text, caps field lengths and attaches one
 * virtual keyboard. It then binds the field panel to Service.Instance.TestConfig, so the
 * designer's bindings (param_To, param_Cc, param_Bcc, param_Subject, param_Text) write edits into
 * that shared object. Send splits the recipient fields and reports the result of
 * Manager.SendEmail. Close calls Service.Instance.Update before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AdvUIControls;
using EMail.Client;
using EMail.Localization;
using Renvaren.UIElements;

namespace EMail.Test
{
    /// <summary>The form responsible for E-Mail testing.</summary>
    public class EmailTestForm : AdvUIForm
    {
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AdvUIControls.AdvUILabel pLblMailTo;
        private AdvUIControls.AdvUILabel pLblMailCc;
        private AdvUIControls.AdvUILabel pLblMailBcc;
        private AdvUIControls.AdvUITextBox pTxtMailTo;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private AdvUIControls.AdvUITextBox pTxtMailCc;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private AdvUIControls.AdvUITextBox pTxtMailBcc;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;
        private AdvUIControls.AdvUILabel pLblObject;
        private AdvUIControls.AdvUITextBox pTxtSubject;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private AdvUIControls.AdvUILabel pLblText;
        private AdvUIControls.AdvUITextBox pTxtText;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton5;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private AdvUIControls.AdvUIButton uiButtonClose;
        private AdvUIControls.AdvUIButton pBtnMail;

        ///<summary> Shows the E-Mail Test form. </summary>
        public static void ShowEmailTestForm()
        {
            var f = new EmailTestForm();
            f.ShowDialog();
        }

        /// <summary>  Initializes a new instance of the <see cref="EmailTestForm"/> class.   </summary>
        private EmailTestForm()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so these localized strings replace the designer's
            // default texts.
            this.initResources();

            // size of SQLite columns
            this.pTxtMailTo.MaxLength = 200;
            this.pTxtMailCc.MaxLength = 200;
            this.pTxtMailBcc.MaxLength = 200;
            this.pTxtSubject.MaxLength = 200;
            // These limits override the designer values because they run later; the body field is
            // set to 200 by the designer and ends up allowing 1000 characters.
            this.pTxtText.MaxLength = 1000;

            // A single keyboard instance is shared by all five text boxes.
            var keyb = new AdvKeyboard(this);
            this.pTxtMailBcc.SetVirtualKeyboard(keyb);
            this.pTxtMailCc.SetVirtualKeyboard(keyb);
            this.pTxtMailTo.SetVirtualKeyboard(keyb);
            this.pTxtSubject.SetVirtualKeyboard(keyb);
            this.pTxtText.SetVirtualKeyboard(keyb);

            // The designer bindings name only properties, so they have no effect until this data
            // context is set; it must come after InitializeComponent.
            this.uiGridPanel2.DataContext = Service.Instance.TestConfig;
        }

        /// <summary> Sets text to various UI controls based on currently selected language.   </summary>
        private void initResources()
        {
            this.pBtnMail.Text = Resource.pBtnMail;
            this.pLblMailBcc.Text = Resource.pLblMailBcc;
            this.pLblMailCc.Text = Resource.pLblMailCc;
            this.pLblMailTo.Text = Resource.pLblMailTo;
            this.pLblObject.Text = Resource.pLblObject;
            this.pLblText.Text = Resource.pLblText;
            // The close button reuses the cancel caption.
            this.uiButtonClose.Text = Resource.pBtnCancel;
            
            this.uiCaption.Text = Resource.uiCaption;
        }

        /// <summary> Handles the Click event of the uiButtonClose control.   </summary>
        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Errors here are shown through the log, and the form still closes below.
                Service.Instance.Update();
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }

            this.Close();
        }

        /// <summary>  Handles the Click event of the pBtnMail control.  </summary>
        private void pBtnMail_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                List<string> to = null;
                // An empty To field leaves the list null rather than empty.
                if (!string.IsNullOrEmpty(this.pTxtMailTo.Text))
                {
                    // Splits on both ';' and ','. Entries are neither trimmed nor filtered, so
                    // "a;b," yields "a", "b" and "".
                    to = this.pTxtMailTo.Text.Split(new[] { ';', ',' }).ToList();
                }

                List<string> cc = null;
                if (!string.IsNullOrEmpty(this.pTxtMailCc.Text))
                {
                    cc = this.pTxtMailCc.Text.Split(new[] { ';', ',' }).ToList();
                }

                List<string> bcc = null;
                if (!string.IsNullOrEmpty(this.pTxtMailBcc.Text))
                {
                    bcc = this.pTxtMailBcc.Text.Split(new[] { ';', ',' }).ToList();
                }

                // SendEmail's boolean result picks which localized message the OK box shows. The
                // subject and body are passed as typed.
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Manager.SendEmail(to, cc, bcc, this.pTxtSubject.Text, this.pTxtText.Text) ? Resource.send_ok : Resource.send_error);
            }
            catch (Exception ex)
            {
                // Any exception from parsing or sending is reported here, so no message box
                // appears for that attempt.
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this guard skips it while it
            // stays null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> Required method for Designer support. </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailTestForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pLblMailTo = new AdvUIControls.AdvUILabel();
            this.pLblMailCc = new AdvUIControls.AdvUILabel();
            this.pLblMailBcc = new AdvUIControls.AdvUILabel();
            this.pTxtMailTo = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtMailCc = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtMailBcc = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblObject = new AdvUIControls.AdvUILabel();
            this.pTxtSubject = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblText = new AdvUIControls.AdvUILabel();
            this.pTxtText = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonClose = new AdvUIControls.AdvUIButton();
            this.pBtnMail = new AdvUIControls.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "E-MAIL TEST";
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.pLblMailTo, 0, 0);
            this.uiGridPanel2.Children.Add(this.pLblMailCc, 0, 1);
            this.uiGridPanel2.Children.Add(this.pLblMailBcc, 0, 2);
            this.uiGridPanel2.Children.Add(this.pTxtMailTo, 1, 0);
            this.uiGridPanel2.Children.Add(this.pTxtMailCc, 1, 1);
            this.uiGridPanel2.Children.Add(this.pTxtMailBcc, 1, 2);
            this.uiGridPanel2.Children.Add(this.pLblObject, 0, 3);
            this.uiGridPanel2.Children.Add(this.pTxtSubject, 1, 3);
            this.uiGridPanel2.Children.Add(this.pLblText, 0, 4);
            this.uiGridPanel2.Children.Add(this.pTxtText, 1, 4);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 2;
            // 
            // pLblMailTo
            // 
            this.pLblMailTo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 118, 50);
            this.pLblMailTo.Name = "pLblMailTo";
            this.pLblMailTo.TabIndex = 3;
            this.pLblMailTo.Text = "Mail To:";
            this.pLblMailTo.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblMailCc
            // 
            this.pLblMailCc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 118, 50);
            this.pLblMailCc.Name = "pLblMailCc";
            this.pLblMailCc.TabIndex = 4;
            this.pLblMailCc.Text = "Mail Cc:";
            this.pLblMailCc.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblMailBcc
            // 
            this.pLblMailBcc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 118, 50);
            this.pLblMailBcc.Name = "pLblMailBcc";
            this.pLblMailBcc.TabIndex = 4;
            this.pLblMailBcc.Text = "Mail Bcc:";
            this.pLblMailBcc.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtMailTo
            // 
            this.pTxtMailTo.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtMailTo.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_To", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtMailTo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 502, 50);
            this.pTxtMailTo.MaxLength = 200;
            this.pTxtMailTo.Name = "pTxtMailTo";
            this.pTxtMailTo.TabIndex = 1;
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
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // pTxtMailCc
            // 
            this.pTxtMailCc.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtMailCc.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Cc", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtMailCc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 502, 50);
            this.pTxtMailCc.MaxLength = 200;
            this.pTxtMailCc.Name = "pTxtMailCc";
            this.pTxtMailCc.TabIndex = 13;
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
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // pTxtMailBcc
            // 
            this.pTxtMailBcc.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtMailBcc.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Bcc", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtMailBcc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 502, 50);
            this.pTxtMailBcc.MaxLength = 200;
            this.pTxtMailBcc.Name = "pTxtMailBcc";
            this.pTxtMailBcc.TabIndex = 14;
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
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // pLblObject
            // 
            this.pLblObject.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 118, 50);
            this.pLblObject.Name = "pLblObject";
            this.pLblObject.TabIndex = 3;
            this.pLblObject.Text = "Subject:";
            this.pLblObject.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtSubject
            // 
            this.pTxtSubject.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtSubject.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Subject", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSubject.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 502, 50);
            this.pTxtSubject.MaxLength = 200;
            this.pTxtSubject.Name = "pTxtSubject";
            this.pTxtSubject.TabIndex = 12;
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
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // pLblText
            // 
            this.pLblText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 118, 130);
            this.pLblText.Name = "pLblText";
            this.pLblText.TabIndex = 3;
            this.pLblText.Text = "Text:";
            this.pLblText.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtText
            // 
            this.pTxtText.Buttons.Add(this.uiTextBoxButton5);
            this.pTxtText.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Text", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 502, 130);
            this.pTxtText.MaxLength = 200;
            this.pTxtText.Name = "pTxtText";
            this.pTxtText.TabIndex = 12;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel3.Children.Add(this.uiButtonClose, 0, 0);
            this.uiGridPanel3.Children.Add(this.pBtnMail, 1, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.TabIndex = 9;
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // pBtnMail
            // 
            this.pBtnMail.BorderColor = System.Drawing.Color.Black;
            this.pBtnMail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.pBtnMail.Name = "pBtnMail";
            this.pBtnMail.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnMail.SmartImage")));
            this.pBtnMail.TabIndex = 1;
            this.pBtnMail.Text = "Send";
            this.pBtnMail.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnMail_Click);
            // 
            // EmailTestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EmailTestForm";
            this.Text = "Tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
