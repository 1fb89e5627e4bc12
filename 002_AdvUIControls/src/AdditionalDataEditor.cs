/*
 * A panel for editing one item's code, description and image, with each box bound through the
 * DataContext to properties of those names. A caller picks one Init overload: the first lets the
 * user edit both code and description with a shared on-screen keyboard, and the second edits only
 * the code, makes the description read-only, disables the image box and re-raises the code box's
 * LostFocus. Setting DataContext passes the object to the image box and turns keyboard-on-focus on
 * when the context is null and off otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;


namespace AdvUIControls
{
    public class AdditionalDataEditor : UIUserPanel
    {
        public AdditionalDataEditor()
            : base() { InitializeComponent(); }

        /// <summary>
        /// One AdvKeyboard tied to parent is shared by both text boxes, and a null max length keeps
        /// the designer's limit. text needs at least three entries for the labels. When NewItem is
        /// false the code box is disabled, so an existing item's code cannot be changed.
        /// </summary>
        public void Init(int? codeMaxLenght, int? descriptionMaxLenght, string[] text, bool NewItem, Form parent)
        {
            AdvKeyboard keyboard = new AdvKeyboard(parent);
            this.uiTextBoxCode.SetVirtualKeyboard(keyboard);
            this.uiTextBoxDescription.SetVirtualKeyboard(keyboard);
            if (codeMaxLenght != null)
                this.uiTextBoxCode.MaxLength = (int)codeMaxLenght;
            if (descriptionMaxLenght != null)
                this.uiTextBoxDescription.MaxLength = (int)descriptionMaxLenght;
            this.uiTextBoxCode.Enabled = NewItem;
            this.initResources(text);
        }

        public void Init(int? codeMaxLenght, string[] text, bool NewItem, Form parent)
        {
            AdvKeyboard keyboard = new AdvKeyboard(parent);
            this.uiTextBoxCode.SetVirtualKeyboard(keyboard);
            // Each call to this overload adds one more handler, so calling it twice raises
            // TextBoxCode_LostFocus twice per focus loss.
            this.uiTextBoxCode.LostFocus += uiTextBoxCode_LostFocus;
            if (codeMaxLenght != null)
                this.uiTextBoxCode.MaxLength = (int)codeMaxLenght;
            this.uiTextBoxCode.Enabled = NewItem;
            this.initResources(text);
            this.uiTextBoxDescription.ReadOnly = true;
            this.uiTextBoxButtonClearDescription.VisibleMode = UITextBoxButtonVisibleMode.Never;
            this.uiTextBoxImage.Enabled = false;
        }

        public event EventHandler TextBoxCode_LostFocus;

        /// <summary>
        /// Re-raises the event with this panel as sender and null EventArgs, so subscribers must
        /// not read e.
        /// </summary>
        void uiTextBoxCode_LostFocus(object sender, EventArgs e)
        {
            if (TextBoxCode_LostFocus != null)
                TextBoxCode_LostFocus(this, null);
        }

        /// <summary>
        /// Entries map in order to the code, description and image labels; an array shorter than
        /// three throws IndexOutOfRangeException.
        /// </summary>
        private void initResources(string[] text)
        {
            this.uiLabelCode.Text = text[0];
            this.uiLabelDescription.Text = text[1];
            this.uiLabelImage.Text = text[2];
        }

        public string Code
        {
            get { return this.uiTextBoxCode.Text; }
        }

        public string Description
        {
            get { return this.uiTextBoxDescription.Text; }
        }

        public string Image
        {
            get { return this.uiTextBoxImage.Text; }
        }

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                // The image box is given the same object so its Image binding follows the panel's
                // context.
                base.DataContext = value;
                this.uiTextBoxImage.DataContext = value;
                // With no context the grid is cleared through Utility.ClearDataContext and the
                // keyboard pops up on focus; with a context the keyboard stays hidden until asked
                // for.
                if (value == null)
                {
                    Utility.ClearDataContext(this.uiGridPanel);
                    setShowKeyboard(true);
                }
                else
                    setShowKeyboard(false);
           

            }
        }

        private void setShowKeyboard(bool onGotFocus)
        {
            this.uiTextBoxCode.ShowKeyboardOnFocus = onGotFocus;
            this.uiTextBoxDescription.ShowKeyboardOnFocus = onGotFocus;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiTextBoxCode = new AdvUITextBox();
            this.uiTextBoxButtonClearCode = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxDescription = new AdvUITextBox();
            this.uiTextBoxButtonClearDescription = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxImage = new AdvUITextBoxImage();
            this.uiLabelImage = new AdvUILabel();
            this.uiLabelDescription = new AdvUILabel();
            this.uiLabelCode = new AdvUILabel();
            this.uiTextBoxButtonClearImage = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiGridPanel.Children.Add(this.uiTextBoxCode, 1, 0);
            this.uiGridPanel.Children.Add(this.uiTextBoxDescription, 1, 1);
            this.uiGridPanel.Children.Add(this.uiTextBoxImage, 1, 2);
            this.uiGridPanel.Children.Add(this.uiLabelImage, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelDescription, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelCode, 0, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 563, 216);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Percent, true));

            this.uiTextBoxCode.Buttons.Add(this.uiTextBoxButtonClearCode);
            this.uiTextBoxCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Code", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 365, 51);
            this.uiTextBoxCode.Name = "uiTextBoxCode";
            this.uiTextBoxCode.ShowKeyboardOnFocus = true;

            this.uiTextBoxButtonClearCode.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButtonClearCode.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearCode.BorderThickness = 0;
            this.uiTextBoxButtonClearCode.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButtonClearCode.Name = "uiTextBoxButtonClearCode";
            this.uiTextBoxButtonClearCode.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearCode.Size = new System.Drawing.Size(50, 50);
            this.uiTextBoxButtonClearCode.StateIcon = Renvaren.UIElements.StateIcon.Back;
            this.uiTextBoxButtonClearCode.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;

            this.uiTextBoxDescription.Buttons.Add(this.uiTextBoxButtonClearDescription);
            this.uiTextBoxDescription.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Description", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 365, 51);
            this.uiTextBoxDescription.Name = "uiTextBoxDescription";
            this.uiTextBoxDescription.ShowKeyboardOnFocus = true;
            this.uiTextBoxDescription.TabIndex = 1;

            this.uiTextBoxButtonClearDescription.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButtonClearDescription.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearDescription.BorderThickness = 0;
            this.uiTextBoxButtonClearDescription.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButtonClearDescription.Name = "uiTextBoxButtonClearDescription";
            this.uiTextBoxButtonClearDescription.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearDescription.Size = new System.Drawing.Size(50, 50);
            this.uiTextBoxButtonClearDescription.StateIcon = Renvaren.UIElements.StateIcon.Back;
            this.uiTextBoxButtonClearDescription.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;

            this.uiTextBoxImage.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiTextBoxImage.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Image", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 365, 82);
            this.uiTextBoxImage.Name = "uiTextBoxImage";
            this.uiTextBoxImage.TabIndex = 3;

            this.uiLabelImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 177, 82);
            this.uiLabelImage.Name = "uiLabelImage";
            this.uiLabelImage.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiLabelImage.TabIndex = 8;
            this.uiLabelImage.Text = "Image";

            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 177, 51);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiLabelDescription.TabIndex = 8;
            this.uiLabelDescription.Text = "Description";

            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 177, 51);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiLabelCode.TabIndex = 8;
            this.uiLabelCode.Text = "Code";

            this.uiTextBoxButtonClearImage.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButtonClearImage.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearImage.BorderThickness = 0;
            this.uiTextBoxButtonClearImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 50);
            this.uiTextBoxButtonClearImage.Name = "uiTextBoxButtonClearImage";
            this.uiTextBoxButtonClearImage.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearImage.StateIcon = Renvaren.UIElements.StateIcon.Back;
            this.uiTextBoxButtonClearImage.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(569, 222);
            this.uiTextBoxImage.ResumeLayout();
            ((Renvaren.UIElements.UIElement)this).ResumeLayout();

        }

        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUITextBox uiTextBoxCode;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButtonClearCode;
        private AdvUITextBox uiTextBoxDescription;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButtonClearDescription;
        private AdvUITextBoxImage uiTextBoxImage;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButtonClearImage;
        private AdvUILabel uiLabelImage;
        private AdvUILabel uiLabelDescription;
        private AdvUILabel uiLabelCode;
    }
}
