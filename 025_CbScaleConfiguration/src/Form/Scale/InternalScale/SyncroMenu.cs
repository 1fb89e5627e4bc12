/*
 * A borderless, maximized form that offers parameter-synchronization actions on one scale, plus a
 * close button. Init must run before the form is used, because it stores the scale that every
 * click handler reads and it hides the two cell buttons for non-digital scales. Each action first
 * asks for confirmation and returns on No. It then calls the scale step by step, turning any false
 * result into an exception with a step-specific message. Failures go to LogFile.ShowError, and
 * success shows an OK dialog.
 */
using System;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using CbScaleConfiguration.Resource;
    using DorteTor.AdvUIControls;
    using DorteTor.AdvUIControls.Messagebox;
    using Log;
    using Renvaren.UIElements;
    using System.Windows.Forms;

    /// <summary>
    /// Show the synchronization menu
    /// </summary>
    internal partial class SyncroMenu : System.Windows.Forms.Form
    {

        /// <summary>
        /// Null until Init runs; every click handler dereferences it.
        /// </summary>
        private CbScaleCommunication.Scale pScale;


        /// <summary>
        /// Constructor
        /// </summary>
        public SyncroMenu()
        {
            InitializeComponent();
        }


        /// <summary>
        /// to initialyze the form
        /// </summary>
        internal void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            // The cells-transfer buttons are offered only for digital scales.
            if (pScale.IsDigital)
            {
                pBtnFromCells.Visible = true;
                pBtnToCells.Visible = true;
            }
            else
            {
                pBtnFromCells.Visible = false;
                pBtnToCells.Visible = false;
            }

            // Appends to the caption text, so calling Init twice repeats the instance name.
            uiLabelCalibration.Text += pScale.InstanceName;
        }


        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        private void pBtnFromCell_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The using block disposes the LoadingObject on every exit path, including the early
            // return on No and the catch.
            using (LoadingObject wait = new LoadingObject())
            {
                try
                {
                    if (YesNoMessage.ShowDialog(Resource.msg_ask_RetrieveFromCell) == DialogResult.No) return;
                    // The three steps must run in this order: read from the cells, send to the
                    // scale board, then store there. The first one that returns false throws, so
                    // the later steps are skipped.
                    if (!pScale.GetParamFromCells()) throw new Exception(Resource.msg_err_RetrieveFromCell);
                    if (!pScale.SetParamToRemoteDevice()) throw new Exception(Resource.msg_err_SendToScaleBoard);
                    if (!pScale.StoreRemoteParam()) throw new Exception(Resource.msg_err_StorageOnScaleBoard);
                    OkMessage.ShowDialog(Resource.msg_ok_RetrieveFromCell);
                }
                catch (System.Exception ex)
                {
                    LogFile.ShowError(ex);
                }
            }
        }

        private void pBtnToCells_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            using (LoadingObject wait = new LoadingObject())
            {
                try
                {
                    if (YesNoMessage.ShowDialog(Resource.msg_ask_StoreToCell) == DialogResult.No) return;
                    if (!pScale.SetParamToCells()) throw new Exception(Resource.msg_err_StoreToCell);
                    OkMessage.ShowDialog(Resource.msg_ok_StoreToCell);
                }
                catch (System.Exception ex)
                {
                    LogFile.ShowError(ex);
                }
            }
        }

        private void pBtnRestore_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            using (LoadingObject wait = new LoadingObject())
            {
                try
                {
                    if (YesNoMessage.ShowDialog(Resource.msg_ask_Restore) == DialogResult.No) return;
                    if (!pScale.RestoreParameters()) throw new Exception(Resource.msg_err_restore);

                    // Reached only when the restore succeeded.
                    pScale.RefreshParameters();
                    OkMessage.ShowDialog(Resource.msg_ok_restore);
                }
                catch (System.Exception ex)
                {
                    LogFile.ShowError(ex);
                }
            }

        }

        private void pBtnUpdateSerial_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Unlike the other actions, this one is not wrapped in a LoadingObject.
            try
            {
                if (YesNoMessage.ShowDialog(Resource.msg_ask_UpdateSerialScale) == DialogResult.No) return;
                if (!pScale.UpdateSerialNumber()) throw new Exception(Resource.msg_err_UpdateSerialScale);

                pScale.RefreshParameters();
                OkMessage.ShowDialog(Resource.msg_ok_UpdateSerialScale);
            }
            catch (System.Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

    }

}
