using Renvaren.UIElements;

#if DORTETOR
using DorteTor.AdvUIControls.Resources;
#else
using AdvUIControls.Localization;
#endif

#if DORTETOR
namespace DorteTor.AdvUIControls.Messagebox
#else
namespace AdvUIControls.Messagebox
#endif
{
    partial class PanelMessage
    {
        ButtonMessage[] arrayResultButtons;
        ButtonMessage m_defaultResultButton;
        int _ResultIndex = -1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private UIUniformGrid buttonUniformGrid;
        private UIGridPanel textGridPanel;
        private UIGridPanel mainGridPanel;
        private AdvUILabel lblCaption;
        private AdvUIImage advImage;
        private UIPanel uiPanelText;
        private AdvUILabel lblText;
        #endregion Controls
        #region Constructor
        /// <summary>
        /// Create panel for Messagebox
        /// </summary>
        public PanelMessage(string text, string caption, string details, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton, params ButtonMessage[] items)
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(text)) text = "NULL";
            lblText.AutoColors = MessageBoxEx.AutoColors;
            lblText.Text = text;
            uiPanelText.EnableScroll = true;
            
            if (items == null || items.Length == 0)
            {                
                switch (buttons)
                {
                    case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
                        arrayResultButtons = new ButtonMessage[]
                                      {
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Abort),
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Retry),
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Ignore),
                                      };
                        break;
                    case System.Windows.Forms.MessageBoxButtons.OKCancel:
                        arrayResultButtons = new ButtonMessage[]
                                      {
                                          new ButtonMessage(System.Windows.Forms.DialogResult.OK),
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Cancel),
                                      };
                        break;
                    case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                        arrayResultButtons = new ButtonMessage[]
                                      {
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Retry),
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Cancel),
                                      };
                        break;
                    case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                        arrayResultButtons = new ButtonMessage[]
                                      {
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Yes),
                                          new ButtonMessage(System.Windows.Forms.DialogResult.No),
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Cancel),
                                      };
                        break;
                    case System.Windows.Forms.MessageBoxButtons.YesNo:
                        arrayResultButtons = new ButtonMessage[]
                                      {
                                          new ButtonMessage(System.Windows.Forms.DialogResult.Yes),
                                          new ButtonMessage(System.Windows.Forms.DialogResult.No),
                                      };
                        break;
                    default:
                        arrayResultButtons = new ButtonMessage[]
                                      {
                                          new ButtonMessage(System.Windows.Forms.DialogResult.OK),
                                      };
                        break;
                }
            }
            else
            {
                this.arrayResultButtons = items;
            }            

            //default button
            if (defaultButton == System.Windows.Forms.MessageBoxDefaultButton.Button1 && arrayResultButtons.Length > 0)
            {
                m_defaultResultButton = arrayResultButtons[0];
            }
            else if (defaultButton == System.Windows.Forms.MessageBoxDefaultButton.Button2 && arrayResultButtons.Length > 1)
            {
                m_defaultResultButton = arrayResultButtons[1];
            }
            else if (defaultButton == System.Windows.Forms.MessageBoxDefaultButton.Button3 && arrayResultButtons.Length > 2)
            {
                m_defaultResultButton = arrayResultButtons[2];
            }

            //caption
            if (string.IsNullOrEmpty(caption) && icon == System.Windows.Forms.MessageBoxIcon.None)
            {
                mainGridPanel.Rows[0].Visible=false;
                lblText.Font = new System.Drawing.Font("Roboto", 24F, System.Drawing.FontStyle.Bold);
                lblText.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            }
            else
            {
                string cap = string.Empty;
                switch (icon)
                {
                    case System.Windows.Forms.MessageBoxIcon.Error:
                        cap = Resource.Error;
                        break;
                    case System.Windows.Forms.MessageBoxIcon.Warning:
                        cap = Resource.Warning;
                        break;
                    case System.Windows.Forms.MessageBoxIcon.Information:
                        cap = Resource.Information;
                        break;
                    case System.Windows.Forms.MessageBoxIcon.Question:
                        cap = Resource.Question;
                        break;
                }

                if (!string.IsNullOrEmpty(caption))
                {
                    if (!string.IsNullOrEmpty(cap))
                        cap += " - " + caption;
                    else
                        cap = caption;
                }
                 
                lblCaption.AutoColors = MessageBoxEx.AutoColors;
                lblCaption.Text = cap;
                lblCaption.ForeColor = Drawing.ColorSet.ThemeDetailsColor;
            }

            //icon
            string resource = "DorteTor.AdvUIControls.Messagebox.Icons";
            if (icon == System.Windows.Forms.MessageBoxIcon.None)
            {
                textGridPanel.Columns[0].Visible = false;
            }
            else
            {
                resource += string.Format(".{0}.png",icon.ToString());
                advImage.SetAlphaImageFromBinaryResource(resource);
                if (!string.IsNullOrEmpty(details))
                {
                    advImage.IsHitTestVisible = true;
                    advImage.Click += (sender, args) => { MessageBoxEx.Show(string.Format("{0}\n\n{1}",text,details), string.Format("{0} (StackTrace)",lblCaption.Text), System.Windows.Forms.MessageBoxIcon.None); };
                }
            }

            //count height of text
            int w = this.Width - System.Convert.ToInt32(textGridPanel.Columns[0].Value) - lblText.TextPadding.Left - lblText.TextPadding.Right - 10;
            if (Renvaren.Drawing.GraphicsEx.MeasureString(CreateGraphicsEx().Graphics, text, lblText.Font, w, true).Height > this.Height)
            {
                lblText.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            }
            var size = Renvaren.Drawing.GraphicsEx.MeasureString(CreateGraphicsEx().Graphics, text, lblText.Font, w, true);           

            lblText.Height = size.Height + lblText.TextPadding.Top + lblText.TextPadding.Bottom;
            if (size.Height > 50)
                Height += size.Height - 40;
            if (Height > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            //control layout
            if (arrayResultButtons.Length > 3 || IsVerticalButtonLayoutNeeded())
            {
                this.mainGridPanel.Rows[0].ValueType = GridLineValueType.Pixels;
                this.mainGridPanel.Rows[0].Value = 35;
                this.mainGridPanel.Rows[1].ValueType = GridLineValueType.Pixels;
                this.mainGridPanel.Rows[1].Value = size.Height > 55 ? size.Height : 55;
                this.mainGridPanel.Rows[2].ValueType = GridLineValueType.Proportional;
                this.mainGridPanel.Rows[2].Value = 100;

                this.buttonUniformGrid.Rows = arrayResultButtons.Length;
                this.buttonUniformGrid.Columns = 1;

                Height = (int)mainGridPanel.Rows[0].Value + (int)mainGridPanel.Rows[1].Value + 50 * buttonUniformGrid.Rows;
                if (Height > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                
                for (int i = 0; i < arrayResultButtons.Length; i++)
                {
                    arrayResultButtons[i].AutoColors = MessageBoxEx.AutoColors;
                    arrayResultButtons[i].Click += DialogButton_Clicked;
                    arrayResultButtons[i].IsFocusable = true;
                    arrayResultButtons[i].ForceColoredBackground = true;
                    buttonUniformGrid.Children.Add(arrayResultButtons[i]);
                    if (i == 0)
                    {
                        arrayResultButtons[i].ForceColoredBackground = false;
                        arrayResultButtons[i].ForceNotColoredBackground = true;
                    }
                }
            }
            else
            {
                this.buttonUniformGrid.Rows = 1;
                this.buttonUniformGrid.Columns = 3;

                for (int i = 0; i < buttonUniformGrid.Columns - arrayResultButtons.Length; i++)
                {
                    buttonUniformGrid.Children.Add(new UIElement() { IsFocusable = false });
                }
                
                for (int i = arrayResultButtons.Length-1; i >= 0; i--)
                {
                    arrayResultButtons[i].AutoColors = MessageBoxEx.AutoColors;
                    arrayResultButtons[i].Click += DialogButton_Clicked;                    
                    buttonUniformGrid.Children.Add(arrayResultButtons[i]);
                    arrayResultButtons[i].ForceNotColoredBackground = true;
                    arrayResultButtons[i].IsFocusable = false;
                }

                if (m_defaultResultButton != null)
                {
                    m_defaultResultButton.ForceNotColoredBackground = false;
                    m_defaultResultButton.ForceColoredBackground = true;
                    m_defaultResultButton.IsFocusable = true;
                }
            }

            PlaySound(icon);
        }
        #endregion

        #region Button Timeout (aka Autoaccept)
        System.Windows.Forms.Timer _timeoutTimer;

        /// <summary>
        /// Start aut end of this panel - press default button after time
        /// </summary>
        /// <param name="seconds">WaitingTime</param>
        public void StartTimeout(int seconds)
        {
            if (m_defaultResultButton == null)
                return;

            m_defaultResultButton.Text = string.Format("{0} ({1}s)", m_defaultResultButton.OriginalText, seconds);
            _timeoutTimer = new System.Windows.Forms.Timer();
            _timeoutTimer.Interval = 950;
            _timeoutTimer.Tick += (sender, args) =>
            {
                seconds--;
                m_defaultResultButton.Text = string.Format("{0} ({1}s)", m_defaultResultButton.OriginalText, seconds);
                if (seconds < 0)
                {
                    _timeoutTimer.Enabled = false;
                    this.SetDialogResult(m_defaultResultButton.Result);
                }
            };
            _timeoutTimer.Enabled = true;
        }
        #endregion Button Timeout

        #region Properties
        /// <summary>
        /// Return index of pressed button
        /// </summary>
        public int ResultIndex
        {
            get { return this._ResultIndex; }
        }
        #endregion Properties

        #region Event Handlers
        private void DialogButton_Clicked(object sender, UIMouseEventArgs e)
        {
            ButtonMessage button = sender as ButtonMessage;
            if (button != null)
            {
                this._ResultIndex = button.Index;
                this.SetDialogResult(button.Result);
            }
        }
        #endregion

        #region Validation Methods
        private bool IsVerticalButtonLayoutNeeded()
        {
            return System.Linq.Enumerable.Any(arrayResultButtons, (btn) => btn.Text.Length > 10);
        }
        #endregion Validation Methods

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

            if (_timeoutTimer != null)
            {
                _timeoutTimer.Dispose();
            }

            base.Dispose(disposing);
        }

        private static void PlaySound(System.Windows.Forms.MessageBoxIcon icon)
        {
            switch (icon)
            {
                case System.Windows.Forms.MessageBoxIcon.Warning:
                    System.Media.SystemSounds.Exclamation.Play();
                    break;
                case System.Windows.Forms.MessageBoxIcon.Error:
                    System.Media.SystemSounds.Hand.Play();
                    break;
                case System.Windows.Forms.MessageBoxIcon.Information:
                    System.Media.SystemSounds.Asterisk.Play();
                    break;
                case System.Windows.Forms.MessageBoxIcon.Question:
                    System.Media.SystemSounds.Question.Play();
                    break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainGridPanel = new Renvaren.UIElements.UIGridPanel();
            lblCaption = new AdvUILabel();
            buttonUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            textGridPanel = new Renvaren.UIElements.UIGridPanel();
            advImage = new AdvUIImage();
            uiPanelText = new Renvaren.UIElements.UIPanel();
            lblText = new AdvUILabel();
            SuspendLayout();
            // 
            // mainGridPanel
            // 
            mainGridPanel.Children.Add(lblCaption, 0, 0, 3, 1);
            mainGridPanel.Children.Add(buttonUniformGrid, 0, 2);
            mainGridPanel.Children.Add(textGridPanel, 0, 1);
            mainGridPanel.Columns.Add(new GridLinePosition(100, GridLineValueType.Proportional, true));
            mainGridPanel.EnableScroll = false;
            mainGridPanel.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 494, 144);
            mainGridPanel.Name = "mainGridPanel";
            mainGridPanel.Rows.Add(new GridLinePosition(35, GridLineValueType.Pixels, true));
            mainGridPanel.Rows.Add(new GridLinePosition(100, GridLineValueType.Proportional, true));
            mainGridPanel.Rows.Add(new GridLinePosition(50, GridLineValueType.Pixels, true));
            // 
            // lblCaption
            // 
            this.lblCaption.AutoEllipsis = true;
            lblCaption.Font = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
            lblCaption.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 494, 35);
            lblCaption.Name = "lblCaption";
            lblCaption.TabIndex = 1;
            lblCaption.Text = "[Caption]";
            lblCaption.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // buttonUniformGrid
            // 
            buttonUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            buttonUniformGrid.Columns = 1;
            buttonUniformGrid.EnableScroll = false;
            buttonUniformGrid.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 494, 50);
            buttonUniformGrid.Name = "buttonUniformGrid";
            buttonUniformGrid.Rows = 1;
            buttonUniformGrid.TabIndex = 2;
            // 
            // textGridPanel
            // 
            textGridPanel.Children.Add(advImage, 0, 0);
            textGridPanel.Children.Add(uiPanelText, 1, 0);
            textGridPanel.Columns.Add(new GridLinePosition(70, GridLineValueType.Pixels, true));
            textGridPanel.Columns.Add(new GridLinePosition(100, GridLineValueType.Proportional, true));
            textGridPanel.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 494, 59);
            textGridPanel.Name = "textGridPanel";
            textGridPanel.Rows.Add(new GridLinePosition(100, GridLineValueType.Proportional, true));
            textGridPanel.TabIndex = 3;
            // 
            // advImage
            // 
            advImage.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 55, 55);
            advImage.Name = "advImage";
            advImage.TabIndex = 1;
            // 
            // uiPanelText
            // 
            uiPanelText.Children.Add(lblText);
            uiPanelText.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 424, 59);
            uiPanelText.Name = "uiPanelText";
            uiPanelText.TabIndex = 2;
            // 
            // lblText
            // 
            this.lblText.AutoEllipsis = true;
            lblText.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 424, 59);
            lblText.Name = "lblText";
            lblText.TabIndex = 1;
            lblText.Text = "[Text]";
            lblText.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            lblText.TextPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // PanelMessage
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Children.Add(mainGridPanel);
            Size = new System.Drawing.Size(500, 150);
            ResumeLayout();
        }

        #endregion
    }
}
