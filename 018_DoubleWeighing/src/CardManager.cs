/*
 * Singleton that turns card reader reads into accepted or rejected cards. StartReceive must be
 * called to subscribe to the reader's NewCard event. Each read is mapped through the card encoding
 * configuration to a code. The code is then matched, according to the configured link type,
 * against customer, product or plate records, or against ADR, QUALETRO and PDR records. The
 * outcome raises CardAccepted or CardRejected. An optional timer closes acceptance for a
 * configured number of seconds after each processed read. When Nedap is enabled, the logic
 * manager's status controls which reads count and what acceptance does.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using DesignPatterns;
using System.Windows.Forms;
using IO_Manager.Output.CardAccept;
using ManagedFramework.Device.Reader;
using ManagedFramework.Device.IO;
using Catalogue;

namespace DoubleWeighing
{
	class CardManager
    {
        #region Singleton
        static readonly CardManager instance = new CardManager();
        private CardManager()
        {
            // The timer is created disabled (infinite due time); cardReceived arms it and
            // checkOperation disarms it again.
            pAcceptCardTimer = new System.Threading.Timer(new TimerCallback(checkOperation), null, Timeout.Infinite, 0);
        }
        public static CardManager Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion

        #region delegate/event
        public delegate void CardAcceptedHandler(string card);
        private CardAcceptedHandler cardAccepted;
        public event CardAcceptedHandler CardAccepted
        {
            // Synchronized add and remove serialise changes to the handler list, so subscribers
            // can be added from several threads.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                cardAccepted += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                cardAccepted -= value;
            }
        }

        public delegate void CardRejectedHandler(string card);
        private CardRejectedHandler cardRejected;
        public event CardRejectedHandler CardRejected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                cardRejected += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                cardRejected -= value;
            }
        }
        #endregion


        private System.Threading.Timer pAcceptCardTimer;
        /// <summary>
        /// Written by the reader thread when a read closes acceptance and by the timer thread when
        /// it reopens; true means the next read is processed.
        /// </summary>
        private bool pAcceptCard = true;

        public void StartReceive()
        {
            // Each call adds another subscription, so calling it twice without StopReceive
            // processes every card twice.
            ManagedFramework.Device.Reader.Manager.Instance.NewCard += new ManagedFramework.Device.Reader.Manager.NewCardHandler(cardReceived);
        }

        public void StopReceive()
        {
            // Removal works with a fresh delegate because delegates to the same method and target
            // compare equal.
            ManagedFramework.Device.Reader.Manager.Instance.NewCard -= new ManagedFramework.Device.Reader.Manager.NewCardHandler(cardReceived);
        }

        /// <summary>
        /// Runs on a thread-pool thread when the timer fires; it reopens acceptance and sets the
        /// timer back to infinite so it does not fire again.
        /// </summary>
        private void checkOperation(object state)
        {
            pAcceptCard = true;
            pAcceptCardTimer.Change(Timeout.Infinite, 0);
        }
        private void cardReceived(string value)
        {
			// With Nedap enabled, reads are dropped silently, with no rejection signal, unless the
			// status is Ready or WaitN1Weigh.
			if(SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled == true)
			{
				if(DoubleWeighing.Logic.Manager.Instance.Status != DoubleWeighing.Logic.Status.Ready &&
			  	 DoubleWeighing.Logic.Manager.Instance.Status != DoubleWeighing.Logic.Status.WaitN1Weigh)
				{
					return;
				}
			}

            // While acceptance is closed, reads are dropped without a rejection signal.
            if (!pAcceptCard)
            {
                return;
            }

            DoubleWeighingCatalogue.CardEncoding.Configuration.CardEncodingCfg cfgCardEncoding = DoubleWeighingCatalogue.Configuration.Manager.Instance.CardEncodingCfg;
            DoubleWeighingCatalogue.ADR.Configuration.ADRCfg cfgADR = DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg;

            // Acceptance closes before the lookup only when a Timeout is configured to reopen it.
            if (cfgCardEncoding.Timeout != null)
            {
                pAcceptCard = false;
                // Timeout is in seconds: for example, 5 arms the timer for 5000 ms. A period of 0
                // makes it fire only once.
                pAcceptCardTimer.Change(cfgCardEncoding.Timeout.Value * 1000, 0);
            }

            // Null when the filter fails or yields an empty code; that case goes straight to
            // rejection.
            string ret = getCardValue(value);
            if (ret != null)
            {
                // A customer, product or plate link type tries only that one catalogue. A failed
                // lookup falls through to rejection without trying the others.
                if (cfgCardEncoding.LinkType == DoubleWeighingCatalogue.CardEncoding.Configuration.CardEncodingCfgDbManager.LinkCustomer)
                {
                    if (Catalogue.Customer.CustomerDbManager.CustomerDbMgr.SetCurrentByCode(ret) == true)
                    {
                        OnCardAccepted(ret);
                        return;
                    }
                }
                else if (cfgCardEncoding.LinkType == DoubleWeighingCatalogue.CardEncoding.Configuration.CardEncodingCfgDbManager.LinkProduct)
                {
                    if (Catalogue.Product.ProductDbManager.ProductDbMgr.SetCurrentByCode(ret) == true)
                    {
                        OnCardAccepted(ret);
                        return;
                    }
                }
                else if (cfgCardEncoding.LinkType == DoubleWeighingCatalogue.CardEncoding.Configuration.CardEncodingCfgDbManager.LinkPlate)
                {
                    if (Catalogue.Plate.PlateDbManager.PlateDbMgr.SetCurrentByCode(ret) == true)
                    {
                        OnCardAccepted(ret);
                        return;
                    }
                }
                else if (string.IsNullOrEmpty(ret) == false)
                {
                    #region qua provo a seguire il flusso che prima veniva deciso per settinge "letturasulcardencoding" (adr, qualetro, pdr, vettore, peso2, crea nuova bolla, automatico)

                    // A "crcd" prefix loses its first character, so "CRCD12" becomes "RCD12" and
                    // is handled as an ADR code below. Case is kept; only the comparison uses
                    // lower case.
                    if (ret.ToLower().StartsWith("crcd"))
                    {
                        ret = ret.Substring(1, ret.Length - 1);
                    }
                    // A length above 3 guarantees at least one character after the "rcd" prefix.
                    if (ret.Length > 3 && ret.ToLower().StartsWith("rcd"))
                    {
                        String sCode = ret.Substring(3);
                        bool bValidCode = true;
                        if (cfgADR.AlphanumericCode == false && cfgADR.PlateCode == false)
                        {
                            // For numeric codes the prefix remainder is normalised through an int,
                            // e.g. "rcd007" looks up "7"; text that is not a number is rejected.
                            int nCode;
                            bValidCode = int.TryParse(sCode, out nCode);
                            if (bValidCode)
                            {
                                sCode = nCode.ToString();
                            }
                        }
                        // When alphanumeric or plate codes are enabled, the text after the prefix
                        // is looked up unchanged.
                        if (bValidCode && DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.SetCurrentByCode(sCode) == true)
                        {
                            OnCardAccepted(ret);
                            return;
                        }
                    }
                    else
                    {
                        // An exception from any lookup here is logged, and the read then ends in
                        // rejection.
                        try
                        {
                            //verifico se letto qualetro
                            if (DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.SetCurrentByCode(ret) == true)
                            {
                                OnCardAccepted(ret);
                                return;
                            }

                            //verifico se letto pdr
                            if (DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.SetCurrentByCode(ret) == true)
                            {
                                OnCardAccepted(ret);
                                return;
                            }

                            //letto altro oltre adr qualetro pdr
                            if (cfgCardEncoding.CreateInputWeighing == true)
                            {
                                // An unmatched code may open a new input weighing only when
                                // CreateInputWeighing is set and ADR codes are alphanumeric or
                                // plate codes.
                                if (cfgADR.AlphanumericCode == true || cfgADR.PlateCode == true)
                                {
                                    if (DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.SetCurrentByCode(ret) == true)
                                    {
                                        OnCardAccepted(ret);
                                        return;
                                    }

                                    // A code no longer than RecallCode_Max_Length starts an
                                    // ADRWorker with it and is accepted; a longer code falls
                                    // through to rejection.
                                    if (ret.Length <= DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.RecallCode_Max_Length)
                                    {
                                        new Worker.ADRWorker(ret);
                                        OnCardAccepted(ret);
                                        return;
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.LogFile.ShowError(e);
                        }
                    }
                    #endregion
                }
            }

            // Every path that did not return with acceptance ends here, clearing the current ADR,
            // QUALETRO and PDR records before signalling rejection.
            DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.Current = null;
            DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Current = null;
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Current = null;

            OnCardRejected(value);
        }

        /// <summary>
        /// Runs the raw read through the card encoding filter and returns null when the filter
        /// reports failure or gives an empty code. Otherwise it returns the UserCode of a matching
        /// CardEncoding record, or the filtered code itself when no record exists.
        /// </summary>
        private string getCardValue(string card)
        {
            Tuple<string, bool> result = DoubleWeighingCatalogue.CardEncoding.Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.FilterValue(card, false);
            if (result.Item2 == false)
            {
                return null;
            }

            string code = result.Item1;
            if (string.IsNullOrEmpty(code) == true)
            {
                return null;
            }
            DoubleWeighingCatalogue.CardEncoding.CardEncoding cardEncoding = DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager.CardEncodingDbMgr.Repository.SelectByCode(code);
            if (cardEncoding == null)
            {
                return code;
            }

            else
            {
                return cardEncoding.UserCode;
            }

        }

        private void OnCardAccepted(string card)
        {
            // Invoke marshals the call onto the OneScale UI thread and waits for it, so everything
            // below runs on that thread.
            if (Singleton<DoubleWeighing.UI.OneScale>.Instance.InvokeRequired)
            {
                Singleton<DoubleWeighing.UI.OneScale>.Instance.Invoke(new CardAcceptedHandler(this.OnCardAccepted), new object[] { card });
                return;
            }
            try
            {
                // A failure of the acceptance output is logged and does not stop the notification.
                CardAcceptManager.Signal();
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
            // With no subscriber, the Nedap status handling and AutoWeighing below are skipped as
            // well.
            if (cardAccepted != null)
            {
				if(SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled == true)
				{
            		// Ready clears the display message and continues to the normal path.
            		// WaitN1Weigh moves to WaitN2Weigh and notifies subscribers without
            		// AutoWeighing. Any other status does nothing.
            		switch(DoubleWeighing.Logic.Manager.Instance.Status)
					{
                        case DoubleWeighing.Logic.Status.Ready:
							DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = string.Empty;
						break;
						
						case DoubleWeighing.Logic.Status.WaitN1Weigh:
							// in questi stati l'invio di un ticket deve far partire la seconda pesata
							DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Status.WaitN2Weigh;
							cardAccepted(card);	
						return;

						default:
						return;
					}                      
				}
				
				
                DoubleWeighingCatalogue.CardEncoding.Configuration.CardEncodingCfg cfgCardEncoding = DoubleWeighingCatalogue.Configuration.Manager.Instance.CardEncodingCfg;
                if (cfgCardEncoding.AutoWeighing == true)
                {
                    // With AutoWeighing, the weighing starts before subscribers are notified.
                    DoubleWeighing.Logic.Manager.Instance.ExecuteWeighing(true, 10);
                }
                cardAccepted(card);
            }
        }

        /// <summary>
        /// Unlike acceptance, rejection is not marshalled to the UI thread; it runs on the calling
        /// thread, which is the reader's or the timer's.
        /// </summary>
        private void OnCardRejected(string card)
        {
            try
            {
                IO_Manager.Output.CardReject.CardRejectManager.Signal();
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
            Logic.Manager.Instance.OperationMessage = Localization.Resource.uiButtonCardReject;
			
			if(SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled == true)
			{
				Logic.Manager.Instance.MessaggioVisualizzatore = "444444";
				// The error light is driven only when an output name is set and the duration is
				// positive. The duration is in seconds and is multiplied by 1000, so 3 gives 3000.
				if(string.IsNullOrEmpty(SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput) == false)
				{
                    if (SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration != null)
					{
                        if (SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration > 0)
                        {
                            IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value * 1000);
                        }
					}
				}
			}
			
            if (cardRejected != null)
            {
                cardRejected(card);
            }
        }
    }
}
