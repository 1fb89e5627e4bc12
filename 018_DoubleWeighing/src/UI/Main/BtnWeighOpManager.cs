namespace DoubleWeighing.UI.Main
{
    using System;
    using System.Windows.Forms;
    using AdvUIControls;
    using AdvUIControls.Drawing;
    using DoubleWeighing.Localization;
    using ManagedFramework;
    using Renvaren.UIElements;
    using TransmissionManager;

    /// <summary>
    /// definisce lo stato del bottone e i relativi aspetti grafici dell'operazione di pesatura
    /// </summary>
    internal class BtnWeighOpManager
    {
        /// <summary>
        /// bottone di stato delle operazioni di pesatura
        /// </summary>
        private AdvUIButton pBtn;

        /// <summary>
        /// stato dell'operazione di pesatura
        /// </summary>
        private WeighingState pWeighingState;

        /// <summary>
        /// This delegate is never used here. Nothing in this class marshals ChangeState to the UI
        /// thread, so callers on other threads must do that themselves.
        /// </summary>
        private delegate void changeWeighingOpBtnStateDelegate(WeighingState state);

        /// <summary>
        /// stato dell'operazione di pesatura
        /// </summary>
        public enum WeighingState
        {
            /// <summary>
            /// nessuna operazione in corso, pesatura di ingresso attiva
            /// </summary>
            IDLE_IN,

            /// <summary>
            /// nessuna operazione in corso, pesatura di uscita attiva
            /// </summary>
            IDLE_OUT,

            /// <summary>
            /// operazione in corso
            /// </summary>
            START,

            /// <summary>
            /// operazione conclusa correttamente
            /// </summary>
            END_OK,

            /// <summary>
            /// operazione conclusa con errori
            /// </summary>
            END_ERR
        }

        /// <summary>
        /// eventi di doppia pesatura che possono generare una modifica allo stato
        /// </summary>
        public enum WeighingEvent
        {
            /// <summary>
            /// è stata selezionata la modalità di pesatura di ingresso
            /// </summary>
            IN_SEL,

            /// <summary>
            /// è stata selezionata la modalità di pesatura di uscita
            /// </summary>
            OUT_SEL,

            /// <summary>
            /// è iniziata l'operazione di doppia pesatura
            /// </summary>
            BEGIN,

            /// <summary>
            /// è terminata l'operazione di doppia pesatura
            /// </summary>
            END
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BtnWeighOpManager"/> class
        /// </summary>
        /// <param name="button">bottone da gestire</param>
        public BtnWeighOpManager(AdvUIButton button)
        {
            // The state field starts at its default, IDLE_IN, but the button is not drawn until
            // the first transition.
            this.pBtn = button;
        }

        /// <summary>
        /// aggiorna lo stato in base all'evento verificatosi
        /// </summary>
        /// <param name="we">evento verificatosi</param>
        public void ChangeState(WeighingEvent we)
        {
            // Any exception is logged and swallowed. The caller never learns whether the
            // transition or the redraw failed.
            try
            {
                switch (this.pWeighingState)
                {
                    case WeighingState.IDLE_IN:
                        {
                            // Events that don't match a transition are ignored. This includes END
                            // while idle and BEGIN while START is running.
                            switch (we)
                            {
                                case WeighingEvent.OUT_SEL:
                                    this.ChangeState(WeighingState.IDLE_OUT);
                                    break;
                                case WeighingEvent.BEGIN:
                                    this.ChangeState(WeighingState.START);
                                    break;
                            }

                            break;
                        }

                    case WeighingState.IDLE_OUT:
                        {
                            switch (we)
                            {
                                case WeighingEvent.IN_SEL:
                                    this.ChangeState(WeighingState.IDLE_IN);
                                    break;
                                case WeighingEvent.BEGIN:
                                    this.ChangeState(WeighingState.START);
                                    break;
                            }

                            break;
                        }

                    case WeighingState.START:
                        {
                            // In START only END is accepted. Selecting entry or exit cannot
                            // interrupt a running operation.
                            if (we == WeighingEvent.END)
                            {
                                // The outcome is read from the logic manager's error state when
                                // END arrives, not from the event. That error must already be set
                                // before END is raised.
                                if (Logic.Manager.Instance.Error == Logic.Manager.ErrorStateEnum.NONE)
                                {
                                    this.ChangeState(WeighingState.END_OK);
                                }
                                else
                                {
                                    this.ChangeState(WeighingState.END_ERR);
                                }
                            }

                            break;
                        }

                    case WeighingState.END_OK:
                        {
                            switch (we)
                            {
                                case WeighingEvent.IN_SEL:
                                    this.ChangeState(WeighingState.IDLE_IN);
                                    break;
                                case WeighingEvent.OUT_SEL:
                                    this.ChangeState(WeighingState.IDLE_OUT);
                                    break;
                            }

                            break;
                        }

                    case WeighingState.END_ERR:
                        {
                            switch (we)
                            {
                                case WeighingEvent.IN_SEL:
                                    this.ChangeState(WeighingState.IDLE_IN);
                                    break;
                                case WeighingEvent.OUT_SEL:
                                    this.ChangeState(WeighingState.IDLE_OUT);
                                    break;
                            }

                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
        }

        /// <summary>
        /// effettua una modifica allo stato e adegua conseguentemente gli aspetti grafici del bottone di stato delle operazioni di pesatura
        /// </summary>
        /// <param name="state">nuovo stato</param>
        private void ChangeState(WeighingState state)
        {
            try
            {
                // The state is stored before the null and configuration checks. The machine keeps
                // advancing even when the button is missing or must not be touched.
                this.pWeighingState = state;
                if (this.pBtn == null)
                {
                    return;
                }

                // With this configuration the state is still recorded above, but the button is
                // left exactly as it is.
                if (EnvironmentInfo.MPPisActive && ConfigFunctions.Instance.RichiestaPesatura == ConfigFunctions.RichiestaPesaturaType.val_Serial && string.IsNullOrEmpty(ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission) == false)
                {
                    return;
                }

                switch (this.pWeighingState)
                {
                    case WeighingState.IDLE_IN:
                        {
                            this.pBtn.Enabled = true;
                            this.pBtn.Text = Resource.txt_WeighingOperationIn;
                            this.pBtn.ImageIndex = Convert.ToInt32(0);
                            this.pBtn.MaterialBackColor = ColorSet.ThemePrimaryColor;
                            break;
                        }

                    case WeighingState.IDLE_OUT:
                        {
                            this.pBtn.Enabled = true;
                            this.pBtn.Text = Resource.txt_WeighingOperationOut;
                            this.pBtn.ImageIndex = Convert.ToInt32(1);
                            this.pBtn.MaterialBackColor = ColorSet.ThemePrimaryColor;
                            break;
                        }

                    case WeighingState.START:
                        {
                            this.pBtn.Enabled = false;
                            // Adds 2 to the index shown in the idle state, so START shows the
                            // running image that pairs with it. Entry goes from 0 to 2 and exit
                            // from 1 to 3. The image list must keep that layout. Entering START
                            // with any other index shifts the image.
                            this.pBtn.ImageIndex = this.pBtn.ImageIndex + 2;
                            this.pBtn.MaterialBackColor = System.Drawing.Color.Yellow;
                            // The button is disabled from START on, so it draws its disabled
                            // background. Copying the state colour there is what makes yellow,
                            // green or red visible.
                            this.pBtn.DisabledBackground.BackColor = this.pBtn.MaterialBackColor;
                            this.pBtn.DisabledForeColor = System.Drawing.Color.Black;
                            break;
                        }

                    case WeighingState.END_OK:
                        {
                            // END_OK and END_ERR leave Enabled, Text and ImageIndex as START set
                            // them. The button stays disabled with the running image until IN_SEL
                            // or OUT_SEL returns it to an idle state.
                            this.pBtn.MaterialBackColor = System.Drawing.Color.DarkGreen;
                            this.pBtn.DisabledBackground.BackColor = this.pBtn.MaterialBackColor;
                            this.pBtn.DisabledForeColor = System.Drawing.Color.White;
                            break;
                        }

                    case WeighingState.END_ERR:
                        {
                            this.pBtn.MaterialBackColor = System.Drawing.Color.DarkRed;
                            this.pBtn.DisabledBackground.BackColor = this.pBtn.MaterialBackColor;
                            this.pBtn.DisabledForeColor = System.Drawing.Color.White;
                            break;
                        }
                }

                // Forces an immediate repaint after the properties change.
                this.pBtn.Update();
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
        }
    }
}
