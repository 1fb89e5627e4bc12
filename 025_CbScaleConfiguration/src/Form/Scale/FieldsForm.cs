/*
 * Shows a maximized, borderless window that hosts a fields panel for one Scale. Init binds the
 * scale to the panel as its DataContext, runs the panel's own Init, gives the panel an AdvKeyboard
 * owned by this form, and adds the scale's instance name to the panel's title. The close button
 * just closes the form.
 */
namespace CbScaleConfiguration.Form.Scale
{
    using CbScaleConfiguration.Panel;
    using CbScaleCommunication;
    using DorteTor.AdvUIControls;
    using Renvaren.UIElements;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class FieldsForm : System.Windows.Forms.Form
    {
        private AdvKeyboard pKey;

        private void InitKeyboard()
        {
            this.pKey = new AdvKeyboard(this);
            this.fieldsPanel1.InitKeyboard(this.pKey);
        }

        internal FieldsForm()
        {
            this.InitializeComponent();
        }

        public void Init(Scale scale)
        {
            this.fieldsPanel1.DataContext = scale;
            this.fieldsPanel1.Init();
            this.InitKeyboard();
            AdvUICaption pLblTitle = this.fieldsPanel1.pLblTitle;
            // Appends rather than replaces, so the title text from the resources stays as a prefix
            // to the instance name.
            pLblTitle.Text = pLblTitle.Text + scale.InstanceName.ToString();
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }
    }
}
