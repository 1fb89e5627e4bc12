/*
 * Shows a read-only text box and an image viewer as two pages of one page panel, switching between
 * them on click. Text reads and writes the inner text box, and the first data binding on this
 * control is copied onto that text box. Colors for the control and its children come from ColorSet
 * while AutoColors is on, or from DefaultColorSet otherwise. They are refreshed on each ColorSet
 * change, and the designer Dispose detaches that handler.
 */
using System;
using System.ComponentModel;
using AdvUIControls.Drawing;

namespace AdvUIControls
{
	/// <summary>
	/// Summary description for AdvUITextBoxImage.
	/// </summary>
	public partial class AdvUITextBoxImage : Renvaren.UIElements.UIUserPanel, IColorSet
    {
        public AdvUITextBoxImage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // init colors
            initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);

            // Page indexes follow the order children were added to uiPagePanel in
            // InitializeComponent: 0 is the text box, 1 the image viewer.
            this.uiImageViewer.ImageClick += new EventHandler(pImageViewer_ImageClick);
            this.uiTextBox.Click += new Renvaren.UIElements.UIMouseEventHandler(uiTextBox_Click);
            // Read-only, so a click on the text box switches pages instead of starting an edit.
            this.uiTextBox.ReadOnly = true;
		}

        void uiTextBox_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.uiPagePanel.ShowPage(1);
        }

        void pImageViewer_ImageClick(object sender, EventArgs e)
        {
            this.uiPagePanel.ShowPage(0);
        }
		
		public override string Text
		{
			get
			{
				return this.uiTextBox.Text;
			}
			set
			{
				this.uiTextBox.Text = value;
			}
		}

        #region AutoColors

        private bool pAutoColors = true;
        public bool AutoColors
        {
            get
            {
                return pAutoColors;
            }
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        private void initColors()
        {
            if (this.pAutoColors)
            {
                this.ForeColor = this.uiTextBox.ForeColor = ColorSet.ThemeTextColor;
                this.BackColor = this.uiTextBox.BackColor = this.uiImageViewer.BackColor = ColorSet.ThemeBackColor;
                this.DisabledForeColor = this.uiTextBox.DisabledForeColor = ColorSet.ThemeDisabledColor;
            }
            else
            {
                this.ForeColor = this.uiTextBox.ForeColor = DefaultColorSet.ThemeTextColor;
                this.BackColor = this.uiTextBox.BackColor = this.uiImageViewer.BackColor = DefaultColorSet.ThemeBackColor;
                this.DisabledForeColor = this.uiTextBox.DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
            }
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!this.pAutoColors)
                return;
            if (InvokeRequired)
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
            else
                initColors();
        }

        #endregion

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);

            // Clearing first keeps repeated binding-context changes from stacking bindings on the
            // text box. Any binding after the first is not mirrored.
            this.uiTextBox.DataBindings.Clear();
            if (DataBindings.Count > 0)
                this.uiTextBox.DataBindings.Add(new Renvaren.UIElements.ElementBinding(DataBindings[0].PropertyName, DataBindings[0].DataMember));
        }
	}
}
