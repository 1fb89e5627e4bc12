using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

namespace Start.GUI
{
    /// <summary>
    /// Full-screen entry of one value on a numeric keypad, the look of QRCodeKeyForm: caption,
    /// information text, the value and Back/confirm buttons. Confirm closes the form with OK only
    /// when Accept takes the value; Back closes it with Cancel.
    /// </summary>
    public abstract class KeypadForm : Form
    {
        private static readonly Color Dark = Color.FromArgb(33, 60, 89);
        protected UILabel lblCaption;
        protected UILabel lblInfos;
        protected UITextBox txtValue;
        private UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private static readonly ElementLayout Fill = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 100, 40);

        protected KeypadForm(string caption, string infos, string confirm, char passwordChar)
        {
            InitializeComponent(confirm);
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            lblCaption.Text = caption;
            lblInfos.Text = infos;
            txtValue.PasswordChar = passwordChar;
        }

        /// <summary>
        /// Checks the entered value; false keeps the form open (the check shows its own message).
        /// </summary>
        protected abstract bool Accept(string value);

        internal void Confirm()
        {
            // When Accept refuses the value, the form stays open and DialogResult stays unset.
            if (!Accept(txtValue.Text))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            // Back always cancels, whatever has been typed.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pBtnConfirm_Click(object sender, UIMouseEventArgs e)
        {
            Confirm();
        }

        private void BTN_Click(object sender, UIMouseEventArgs e)
        {
            // The button text is what gets appended, so the key texts must stay the digits and
            // "<".
            string key = ((UIButton)sender).Text;
            if (key == "<")
            {
                // Backspace on an empty value does nothing.
                if (txtValue.Text.Length > 0)
                    txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
            }
            else
                txtValue.Text += key;
        }

        private UIButton NewButton(string text, Color foreColor, UIMouseEventHandler click)
        {
            // The name follows the text, for example "pBtn7" or "pBtn<".
            var button = new UIButton { Text = text, Name = "pBtn" + text, Layout = Fill };
            button.Font = new Font("Roboto", 14F, FontStyle.Bold);
            button.ForeColor = foreColor;
            button.BackColor = Color.FromArgb(48, 105, 161);
            button.RoundedCornerRadius = 5;
            button.Click += click;
            return button;
        }

        private void InitializeComponent(string confirm)
        {
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiGridPanel1 = new UIGridPanel();
            this.lblCaption = new UILabel { AutoSize = false, Name = "lblCaption", Layout = Fill };
            this.lblInfos = new UILabel { AutoSize = false, Name = "lblInfos", Layout = Fill };
            this.txtValue = new UITextBox { Name = "txtValue" };
            var keypad = new UIGridPanel { Name = "uiGridPanelKeypad", Layout = Fill };
            var buttons = new UIGridPanel { Name = "uiGridPanelButtons", Layout = Fill };
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            this.uiElementPanelControl1.BackColor = Dark;
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(640, 480);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100, GridLineValueType.Percentage, true));
            foreach (int height in new[] { 40, 100, 50, 190, 60 })
                this.uiGridPanel1.Rows.Add(new GridLinePosition(height, height == 100 ? GridLineValueType.Percentage : GridLineValueType.Absolute, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Children.Add(this.lblCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.lblInfos, 0, 1);
            this.uiGridPanel1.Children.Add(this.txtValue, 0, 2);
            this.uiGridPanel1.Children.Add(keypad, 0, 3);
            this.uiGridPanel1.Children.Add(buttons, 0, 4);
            this.lblCaption.BackColor = Color.FromArgb(33, 70, 109);
            this.lblCaption.Font = new Font("Roboto", 14F, FontStyle.Regular);
            this.lblCaption.ForeColor = Color.LightSteelBlue;
            this.lblCaption.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.lblInfos.Font = new Font("Roboto", 12F, FontStyle.Bold);
            this.lblInfos.ForeColor = Color.White;
            this.lblInfos.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.txtValue.Font = new Font("Roboto", 16F, FontStyle.Bold);
            this.txtValue.ForeColor = Dark;
            this.txtValue.BackColor = Color.White;
            this.txtValue.Layout = new ElementLayout(HAlignment.Center, VAlignment.Stretch, 0, 5, 0, 5, 400, 40);
            // 0-9 and backspace, in three rows of four keys around the value.
            for (int i = 0; i < 4; i++)
                keypad.Columns.Add(new GridLinePosition(25, GridLineValueType.Percentage, true));
            for (int i = 0; i < 3; i++)
                keypad.Rows.Add(new GridLinePosition(33, GridLineValueType.Percentage, true));
            string[] keys = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "<" };
            for (int i = 0; i < keys.Length; i++)
                keypad.Children.Add(NewButton(keys[i], Color.White, this.BTN_Click), i % 4, i / 4);
            keypad.Padding = new Thickness(60, 5, 60, 5);
            buttons.Columns.Add(new GridLinePosition(200, GridLineValueType.Absolute, true));
            buttons.Columns.Add(new GridLinePosition(100, GridLineValueType.Percentage, true));
            buttons.Columns.Add(new GridLinePosition(200, GridLineValueType.Absolute, true));
            buttons.Rows.Add(new GridLinePosition(100, GridLineValueType.Percentage, true));
            buttons.Children.Add(NewButton(StartResourceManager.Instance.GetString("Back"), Color.LightSteelBlue, this.pBtnBack_Click), 0, 0);
            buttons.Children.Add(NewButton(confirm, Color.LightSteelBlue, this.pBtnConfirm_Click), 2, 0);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = GetType().Name;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
