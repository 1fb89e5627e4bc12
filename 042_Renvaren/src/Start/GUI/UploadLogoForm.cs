/*
 * Runs a two-step custom-logo upload. The first panel collects a source file and a destination
 * name, and pressing Next passes them to UpdateManager.UploadLogo while a message panel reports
 * progress and then success or the error text. Both panels sit in the same grid cell, so their
 * visibility decides which one is shown. The visibility of pBtnBack marks the step: while it is
 * visible the upload has not run yet, and once it is hidden the next press of Next closes the
 * form.
 */
using System;
using Renvaren.UIElements;
using Start.GUI.Panel;
using Ionic.Zip;

namespace Start.GUI
{
    public sealed partial class UploadLogoForm: System.Windows.Forms.Form
    {
        public UploadLogoForm()
        {
            InitializeComponent();

            this.Bounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

            //panel iniziale
            this.pPnlUploadImg.Visible = true;
            this.pPnlUploadImg.Title = StartResourceManager.Instance.GetString("UploadCustomLogo");

            //panel con messaggi
            this.pPnlMsg.Visible = false;
            this.pPnlMsg.Title = StartResourceManager.Instance.GetString("UploadCustomLogo");

            //pulsanti
            this.pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            this.pBtnNext.Text = StartResourceManager.Instance.GetString("Next");

            base.Refresh();
        }

        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void pBtnNext_Click(object sender, UIMouseEventArgs e)
        {
            if (this.pBtnBack.Visible)
            {
                this.pBtnBack.Visible = false;
                this.pBtnNext.Visible = false;

                //cambia il pannello
                this.pPnlUploadImg.Visible = false;
                this.pPnlMsg.Visible = true;

                //modifica il messaggio
                this.pPnlMsg.Message = StartResourceManager.Instance.GetString("UploadLogo_progress");
                // UploadLogo is called synchronously right after this, so the form is repainted
                // first to show the progress message before the call runs.
                base.Refresh();

                try
                {
                    //upload custom logo
                    ConfigurationLogger.WriteLog("Upload_custom_logo", true);
                    UpdateManager.UploadLogo(this.pPnlUploadImg.GetFileName(), this.pPnlUploadImg.GetDestName(), this.pPnlMsg.ProgressDelegate);

                    //aggiorna il messaggio
                    this.pPnlMsg.Message = StartResourceManager.Instance.GetString("UploadLogo_completed");
                }
                catch(Exception ex)
                {
                    //aggiorna il messaggio
                    this.pPnlMsg.Message = StartResourceManager.Instance.GetString("UploadLogo_err") + "\n" + ex.Message;

                    ApplicationLogger.WriteLog("Upload_custom_logo error: " + ex.Message);
                }
                finally
                {
                    // Next is shown again after both success and failure, and because Back stays
                    // hidden, pressing it again takes the else branch and closes the form.
                    this.pBtnNext.Visible = true;
                }
            }
            else
            {
                this.Close();
            }
        }      
    }
}
