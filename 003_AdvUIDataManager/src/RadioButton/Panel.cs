/*
 * Two-column grid of radio buttons built from data-source items, tracking which one is checked.
 * AddItem places each new button according to the current child count, so buttons fill row by row,
 * left then right, and a row is added when needed. RemoveItems empties the grid and clears the
 * selection. Each button's Tag holds the value member, which SelectedText returns on get and
 * matches against on set. Checking a different button updates the selection and raises
 * SelectedTextChanged. Clicks are forwarded as ItemClicked with the clicked button as sender.
 */
using System;
using Renvaren.UIElements;
using AdvUIControls;
using System.Windows.Forms;
using DBLib;

namespace AdvUIDataManager.RadioButton
{
    class Panel : UIUserPanel
    {
        private AdvUIRadioButton pSelectedItem;
        private System.ComponentModel.IContainer components;
        private UIGridPanel uiGridPanel;

        public Panel()
        {
            InitializeComponent();
        }
public void RemoveItems()
{
    this.SuspendLayout();
    uiGridPanel.SuspendLayout();
    this.uiGridPanel.Children.Clear();
    // The selection is cleared together with the children, so SelectedText returns null until a
    // button is checked again.
    this.pSelectedItem = null;
    uiGridPanel.ResumeLayout();
    this.ResumeLayout();
}
        public void AddItem(DataSourceItem dsItem)
        {
            this.SuspendLayout();
            uiGridPanel.SuspendLayout();
            AdvUIRadioButton rb = new AdvUIRadioButton();
            rb.Text = dsItem.DisplayMember;
            rb.Tag = dsItem.ValueMember;
            rb.AutoSize = false;
            rb.IsFocusable = false;
            // Names use the child count before the add, giving RadioButton0, RadioButton1 and so
            // on.
            rb.Name = string.Format("RadioButton{0}", uiGridPanel.Children.Count);
            rb.CheckedChanged += new EventHandler(item_CheckedChanged);
            rb.Click += new UIMouseEventHandler(item_Click);
            // Example: with 3 children the new button goes to row 1, column 1; with 4 it goes to
            // row 2, column 0, and a third row is added because only two exist.
            int row = uiGridPanel.Children.Count / 2;
            int column = uiGridPanel.Children.Count %2;
            if (row >= uiGridPanel.Rows.Count)
            {
                this.uiGridPanel.AddRow(100, true);
            }
            this.uiGridPanel.Children.Add(rb, column, row);
            // The panel takes on the new button's background colour whenever the two differ.
            if (rb.BackColor != this.BackColor)
            {
                this.BackColor = rb.BackColor;
            }
            uiGridPanel.ResumeLayout();
            this.ResumeLayout();
        }

        public event EventHandler ItemClicked;
        private void item_Click(object sender, UIMouseEventArgs e)
        {
            if (this.ItemClicked != null)
            {
                // The sender is the clicked radio button, not this panel, and the event args are
                // null.
                this.ItemClicked(sender, null);
            }
        }

        public String SelectedText
        {
            get {
                if (this.pSelectedItem == null)
                {
                    return null;
                }
                // Returns the value member stored in Tag, not the displayed text.
                return Convert.ToString(this.pSelectedItem.Tag); 
            }
            set {
                // Checks the first button whose Tag text equals value; a value with no match
                // leaves the current check unchanged. Every grid child is treated as a radio
                // button.
                foreach (AdvUIRadioButton rb in this.uiGridPanel.Children)
                {
                    if (Convert.ToString(rb.Tag) == value)
                    {
                        rb.Checked = true;
                        break;
                    }
                }
            }
        }

        public event EventHandler SelectedTextChanged;
        private void item_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores unchecking and a re-check of the already selected button, so the event
                // fires once per real change of selection.
                if (((AdvUIRadioButton)sender).Checked && this.pSelectedItem != sender)
                {
                    this.pSelectedItem = (AdvUIRadioButton)sender;
                    if (this.SelectedTextChanged != null)
                    {
                        this.SelectedTextChanged(this, e);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Unhooks both handlers from every button before base disposal.
            if (this.uiGridPanel.Children != null)
            {
                foreach (UIElement uiel in this.uiGridPanel.Children)
                {
                    ((AdvUIRadioButton)uiel).CheckedChanged -= item_CheckedChanged;
                    ((AdvUIRadioButton)uiel).Click -= item_Click;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Undefined, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Undefined, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 144);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Undefined, true));
            // 
            // Panel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.Size = new System.Drawing.Size(300, 150);
            this.ResumeLayout();
        }

    }
}
