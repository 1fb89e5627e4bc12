/*
 * Shows the settings panel for one scale, which is either local or networked. Init stores the
 * scale, gives it to the panel as DataContext and passes the netScale flag to the panel's Init. It
 * then attaches an on-screen keyboard bound to this form and appends the instance name to the
 * panel title. The bottom buttons act on the stored scale: close with an optional save prompt,
 * save at once, or open the port settings. Init must run before any click, since every handler
 * uses pScale. Each handler reports exceptions through LogFile.ShowError.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;
using CbHardwareConfiguration;
using CbScaleConfiguration.Resource;
using Log;

namespace CbScaleConfiguration.Form.Scale.SerialScale
{
    partial class EstesaForm : System.Windows.Forms.Form
    {
        private CbScaleCommunication.Scale pScale;

        public EstesaForm()
        {
            InitializeComponent();
        }

        public void Init(CbScaleCommunication.Scale scale, bool netScale)
        {
            //gérer l'affichage des info de la balance 
            pScale = scale;
            //init l'ui binding
            this.estesaPanel1.DataContext = pScale;        
            // The netScale flag goes to the panel here. Further down, it also sets both Visible
            // and Enabled of the COM button to its negation. So for netScale true the port button
            // is hidden and disabled, and for false it is shown and enabled.
            this.estesaPanel1.Init(netScale);
            this.estesaPanel1.InitKeyboard(new AdvKeyboard(this));

            AdvUICaption lCaptionList = this.estesaPanel1.pLblTitle;
            lCaptionList.Text += scale.InstanceName; ;

            //bouton affichage selon type localScale/netScale
            this.pBtnCOM.Visible = this.pBtnCOM.Enabled = !netScale;
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Cancel keeps the form open. Yes saves and shows a confirmation before closing.
                // Any other answer closes without saving. A save that throws skips Close.
                if (pScale.IsConfigurationModified)
                {
                    DialogResult lDialogResult = Messagebox.YesNoCancelMessage.ShowDialog(Resource.Resource.msg_ask_savecfg);
                    if (lDialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (lDialogResult == DialogResult.Yes)
                    {
                        pScale.SaveParameters();
                        Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
                    }
                }
                Close();
            }
            catch (Exception lException)
            {
                LogFile.ShowError(lException);
            }
        }
        private void pSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pScale.SaveParameters();
                Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
            }
            catch (Exception lException)
            {
                LogFile.ShowError(lException);
            }
        }
        private void pBtnCOM_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                Command.ShowCOMConfigurationForm(pScale.PARAM_PORT);
            }
            catch (Exception lException)
            {
                LogFile.ShowError(lException);
            }
        }
    }
}
