/*
 * An IP address editor built from four numeric text boxes separated by dot labels. Any edit in a
 * box rebuilds a dotted string from all four boxes and passes it to the AddressString setter. That
 * setter keeps the value only if IPAddress.Parse accepts it, then writes the parsed octets back
 * into the boxes and raises PropertyChanged. Each box's Tag holds its position in listTextBox,
 * which both key and text handlers use to find the current box and the next one. Typing a space,
 * or a third digit in boxes one to three, moves focus to the next box.
 */
using System;
using System.Net;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Collections.Generic;

using Renvaren.UIElements;

namespace AdvUIControls
{
    public class AdvUITextBoxIP : UIUserPanel, INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Holds the last string that IPAddress.Parse accepted, in its ToString form; it stays
        /// empty until a valid address arrives, so Address returns IPAddress.None until then.
        /// </summary>
        private string _AddressString = String.Empty;

        /// <summary>
        /// The order must match the Tag values 0 to 3, since the handlers use Tag as an index here
        /// and index + 1 as the next box.
        /// </summary>
        private readonly List<AdvUITextBox> listTextBox;
        private AdvKeyboard pVirtualKeyboard = null;
        private PropertyChangedEventHandler propertyChanged;
        #endregion

        public AdvUITextBoxIP()
        {
            InitializeComponent();

            advUITextBox1.Tag = 0;
            advUITextBox2.Tag = 1;
            advUITextBox3.Tag = 2;
            advUITextBox4.Tag = 3;

            this.listTextBox = new List<AdvUITextBox>() { this.advUITextBox1, this.advUITextBox2, this.advUITextBox3, this.advUITextBox4 };

            // The boxes are cleared before the handlers are attached, so this raises no
            // TextChanged work here.
            this.advUITextBox1.Text = this.advUITextBox2.Text = this.advUITextBox3.Text = this.advUITextBox4.Text = String.Empty;

            this.advUITextBox1.TextChanged += new EventHandler(this.advUITextBox_TextChanged);
            this.advUITextBox1.KeyPress += new KeyPressEventHandler(this.advUITextBox_KeyPress);

            this.advUITextBox2.TextChanged += new EventHandler(this.advUITextBox_TextChanged);
            this.advUITextBox2.KeyPress += new KeyPressEventHandler(this.advUITextBox_KeyPress);

            this.advUITextBox3.TextChanged += new EventHandler(this.advUITextBox_TextChanged);
            this.advUITextBox3.KeyPress += new KeyPressEventHandler(this.advUITextBox_KeyPress);

            this.advUITextBox4.TextChanged += new EventHandler(this.advUITextBox_TextChanged);
            this.advUITextBox4.KeyPress += new KeyPressEventHandler(this.advUITextBox_KeyPress);

            this.advUITextBox1.Focus();
        }

        #region Method SetVirtualKeyboard
        public void SetVirtualKeyboard(AdvKeyboard keyboard)
        {
            this.pVirtualKeyboard = keyboard;

            // All four boxes share one keyboard instance.
            this.advUITextBox1.SetVirtualKeyboard(this.pVirtualKeyboard);
            this.advUITextBox2.SetVirtualKeyboard(this.pVirtualKeyboard);
            this.advUITextBox3.SetVirtualKeyboard(this.pVirtualKeyboard);
            this.advUITextBox4.SetVirtualKeyboard(this.pVirtualKeyboard);
        }
        #endregion

        private void advUITextBox_TextChanged(object sender, EventArgs e)
        {
            // Partial input such as "1..." fails to parse in the setter, so the stored address
            // stays unchanged, yet both change notifications below are still raised.
            AddressString = string.Format("{0}.{1}.{2}.{3}", this.advUITextBox1.Text, this.advUITextBox2.Text, this.advUITextBox3.Text, this.advUITextBox4.Text);

            OnPropertyChanged("AddressString");
            OnPropertyChanged("Text");

            Int32 index = Convert.ToInt32(((UIRectangle)sender).Tag);

            // A third character fills an octet, e.g. "192" in box 0 moves focus to box 1. Box 3
            // (index 3) never advances because no box follows it.
            if (this.listTextBox[index].Text.Length > 2 && index < 3)
            {
                this.listTextBox[index].ForceLostFocus();
                this.listTextBox[index].PerformChecks(true);

                if (index < 3)
                {
                    this.listTextBox[index + 1].Focus();
                    this.listTextBox[index + 1].SelectAll();
                }
            }
        }

        private void advUITextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Int32 index = Convert.ToInt32(((UIRectangle)sender).Tag);

            // Space acts as an octet separator. Handled keeps it out of the box, and the current
            // box is checked before focus moves on.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;

                this.listTextBox[index].ForceLostFocus();
                this.listTextBox[index].PerformChecks(true);

                if (index < 3)
                {
                    this.listTextBox[index + 1].Focus();
                    this.listTextBox[index + 1].SelectAll();
                }
            }

            // Tab finishes the current box in place: it is checked but focus does not move to
            // another box.
            if (e.KeyChar == '\t')
            {
                e.Handled = true;

                this.listTextBox[index].ForceLostFocus();
                this.listTextBox[index].PerformChecks(true);
            }
        }

        /// <summary>
        /// Text maps onto AddressString, so assigning an invalid address through Text is silently
        /// ignored.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.AddressString;
            }
            set
            {
                this.AddressString = value;
            }
        }

        #region Method string AddressString propery
        public string AddressString
        {
            set
            {
                // This guard also ends re-entry. Writing the boxes below fires TextChanged, which
                // rebuilds the same string and returns here.
                if (this._AddressString == value)
                    return;

                // Checks for address validity
                try
                {
                    this._AddressString = IPAddress.Parse(value).ToString();
                }
                catch
                {
                    return;
                }

                String[] subStringList = this._AddressString.Split('.');

                // A value that parses but does not split into four dot parts is stored without
                // updating the boxes.
                if (subStringList.Length == 4)
                {
                    this.advUITextBox1.Text = subStringList[0];
                    this.advUITextBox2.Text = subStringList[1];
                    this.advUITextBox3.Text = subStringList[2];
                    this.advUITextBox4.Text = subStringList[3];

                    this.advUITextBox1.MoveCaretToEnd();
                    this.advUITextBox2.MoveCaretToEnd();
                    this.advUITextBox3.MoveCaretToEnd();
                    this.advUITextBox4.MoveCaretToEnd();

                    OnPropertyChanged("AddressString");
                    OnPropertyChanged("Text");
                }
            }
            get
            {
                return this._AddressString;
            }
        }
        #endregion

        #region IPAddress Address property
        /// <summary>
        /// Parses the stored string each time it is read, and falls back to IPAddress.None when the
        /// string is empty or invalid.
        /// </summary>
        public IPAddress Address
        {
            get
            {
                try
                {
                    return IPAddress.Parse(this._AddressString);
                }
                catch
                {
                    return IPAddress.None;
                }
            }
        }
        #endregion

        #region Method OnFontChanged
        /// <summary>
        /// One font is applied to all four boxes and all three dot labels, so they stay the same
        /// size.
        /// </summary>
        protected override void OnFontChanged(UIElement fontOwner, Font font)
        {
            this.advUITextBox1.Font = font;
            this.advUITextBox2.Font = font;
            this.advUITextBox3.Font = font;
            this.advUITextBox4.Font = font;

            this.advUILabel1.Font = font;
            this.advUILabel2.Font = font;
            this.advUILabel3.Font = font;
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The accessors keep subscribers in the propertyChanged field that OnPropertyChanged
        /// reads.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                propertyChanged += value;
            }

            remove
            {
                propertyChanged -= value;
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying to a local before the null check means a handler removed after the check is
            // still invoked once rather than causing a null call.
            PropertyChangedEventHandler handler = this.propertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Dispose method
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds a seven-column grid. The boxes sit in columns 0, 2, 4 and 6 with relative width
        /// 100, and the dot labels sit in columns 1, 3 and 5 at an absolute width of 10. Each box
        /// accepts numbers from 0 to 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.advUITextBox1 = new AdvUIControls.AdvUITextBox();
            this.advUITextBox2 = new AdvUIControls.AdvUITextBox();
            this.advUITextBox3 = new AdvUIControls.AdvUITextBox();
            this.advUITextBox4 = new AdvUIControls.AdvUITextBox();
            this.advUILabel1 = new AdvUIControls.AdvUILabel();
            this.advUILabel2 = new AdvUIControls.AdvUILabel();
            this.advUILabel3 = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();

            // Pannel with items
            this.uiGridPanel.Children.Add(this.advUITextBox1, 0, 0);
            this.uiGridPanel.Children.Add(this.advUITextBox2, 2, 0);
            this.uiGridPanel.Children.Add(this.advUITextBox3, 4, 0);
            this.uiGridPanel.Children.Add(this.advUITextBox4, 6, 0);
            this.uiGridPanel.Children.Add(this.advUILabel1, 1, 0);
            this.uiGridPanel.Children.Add(this.advUILabel2, 3, 0);
            this.uiGridPanel.Children.Add(this.advUILabel3, 5, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 400, 50);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));

            // advUITextBox1
            this.advUITextBox1.DataType = AdvUITextBox.DataTypeEnum.NUMERIC;
            this.advUITextBox1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 92, 50);
            this.advUITextBox1.MaxValue = 255;
            this.advUITextBox1.MinValue = 0;
            this.advUITextBox1.Name = "advUITextBox1";
            this.advUITextBox1.TabIndex = 1;
            this.advUITextBox1.TextAlignment = Renvaren.Drawing.Alignment.Left;

            // advUITextBox2
            this.advUITextBox2.DataType = AdvUITextBox.DataTypeEnum.NUMERIC;
            this.advUITextBox2.DefaultTextFont = new System.Drawing.Font("Roboto Medium", 18F);
            this.advUITextBox2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 92, 50);
            this.advUITextBox2.MaxValue = 255;
            this.advUITextBox2.MinValue = 0;
            this.advUITextBox2.Name = "advUITextBox2";
            this.advUITextBox2.TabIndex = 2;
            this.advUITextBox2.TextAlignment = Renvaren.Drawing.Alignment.Left;

            // advUITextBox3
            this.advUITextBox3.DataType = AdvUITextBox.DataTypeEnum.NUMERIC;
            this.advUITextBox3.DefaultTextFont = new System.Drawing.Font("Roboto Medium", 18F);
            this.advUITextBox3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 92, 50);
            this.advUITextBox3.MaxValue = 255;
            this.advUITextBox3.MinValue = 0;
            this.advUITextBox3.Name = "advUITextBox3";
            this.advUITextBox3.TabIndex = 3;
            this.advUITextBox3.TextAlignment = Renvaren.Drawing.Alignment.Left;

            // advUITextBox4
            this.advUITextBox4.DataType = AdvUITextBox.DataTypeEnum.NUMERIC;
            this.advUITextBox4.DefaultTextFont = new System.Drawing.Font("Roboto Medium", 18F);
            this.advUITextBox4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 92, 50);
            this.advUITextBox4.MaxValue = 255;
            this.advUITextBox4.MinValue = 0;
            this.advUITextBox4.Name = "advUITextBox4";
            this.advUITextBox4.TabIndex = 4;
            this.advUITextBox4.TextAlignment = Renvaren.Drawing.Alignment.Stretch;

            // advUILabel1
            this.advUILabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 10, 50);
            this.advUILabel1.Name = "advUILabel1";
            this.advUILabel1.TabIndex = 4;
            this.advUILabel1.Text = ".";
            this.advUILabel1.TextAlignment = Renvaren.Drawing.Alignment.Left;

            // advUILabel2
            this.advUILabel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 10, 50);
            this.advUILabel2.Name = "advUILabel2";
            this.advUILabel2.TabIndex = 5;
            this.advUILabel2.Text = ".";
            this.advUILabel2.TextAlignment = Renvaren.Drawing.Alignment.Left;

            // advUILabel3
            this.advUILabel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 10, 50);
            this.advUILabel3.Name = "advUILabel3";
            this.advUILabel3.TabIndex = 6;
            this.advUILabel3.Text = ".";
            this.advUILabel3.TextAlignment = Renvaren.Drawing.Alignment.Left;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.Size = new System.Drawing.Size(400, 50);
            this.ResumeLayout();
        }

        #region Designer generated code 
        private IContainer components = null;
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUITextBox advUITextBox1;
        private AdvUITextBox advUITextBox2;
        private AdvUITextBox advUITextBox3;
        private AdvUITextBox advUITextBox4;
        private AdvUILabel advUILabel1;
        private AdvUILabel advUILabel2;
        private AdvUILabel advUILabel3;
        #endregion

    }
}
