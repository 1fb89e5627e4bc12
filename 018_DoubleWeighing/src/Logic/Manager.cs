/*
 * Runs one weighing at the scale and tracks which catalogue selection drives it. ExecuteWeighing
 * either hands the request to the transmission manager or starts a Weighing thread. That thread
 * claims a static busy flag and database control, runs Execute, and then sets the traffic light,
 * the last weight and the error state. Execute builds a worker from the current ADR, QUALETRO, PDR
 * or preset weight selection and runs the LogicWeighing inside one database transaction, storing
 * and printing the input or output weighing. It commits, and only then sends data and prints the
 * ticket; when no transaction can be opened it falls back to a weighing without database. The
 * class is used through the static Instance, and selection changes are only tracked once Init has
 * subscribed its handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Catalogue;
using DBLib;
using Log;
using ScaleManager;
using CbScale;
using ManagedFramework;
using IO_Manager;
using IO_Manager.Output.WeighingEnd;
using Network;
using TransmissionManager;
using PrintedDataString.Configuration.DoubleWeighing;
using CSV;
using System.Windows.Forms;
using TrafficLight;
using AxleWeighing;
using AdvUIControls.Messagebox;
using Catalogue.ErrorManager;

using Catalogue.Plate;
using Catalogue.Plate.Configuration;
using Catalogue.Customer;
using Catalogue.Customer.Configuration;
using Catalogue.Product;
using Catalogue.Product.Configuration;
using Catalogue.Field;
using Catalogue.Coefficient;

using GD = DoubleWeighing.GeneralData;
using DoubleWeighingCatalogue;
using DoubleWeighingCatalogue.Configuration;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using DoubleWeighingCatalogue.Weighing;
using DoubleWeighingCatalogue.WeighingOperation;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.ADR;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.QUALETRO.Configuration;
using DoubleWeighingCatalogue.PDR;
using DoubleWeighingCatalogue.PW;
using DoubleWeighingCatalogue.PW.Configuration;
using DoubleWeighing.Worker;
using UI = DoubleWeighing.UI;

namespace DoubleWeighing.Logic
{
	/// <summary>
	/// Summary description for Manager.
	/// </summary>
	class Manager
	{
		#region Constants and Enumerations

		/// <summary>
		/// Unknown bascula
		/// </summary>
		public const int AbortThread = -1;
		/// <summary>
		/// Bascula libera
		/// </summary>
		public const int BilanciaScarica = 0;
		/// <summary>
		/// Attesa badge
		/// </summary>
		public const int InAttesaBadge = 4;
		/// <summary>
		/// Bascula da scaricare
		/// </summary>
		public const int BilanciaDaScaricare = 6;
		/// <summary>
		/// Bascula da scaricare dopo timeout
		/// </summary>
		public const int BilanciaDaScaricareTimeoutBadge = 7;
		/// <summary>
		/// Badge ricevuto
		/// </summary>
		public const int BadgeRicevuto = 8;
		/// <summary>
		/// Pesata
		/// </summary>
		public const int Pesata = 9;
		/// <summary>
		/// Sospensione del servizio
		/// </summary>
		public const int Suspend = 11;
		/// <summary>
		/// Baculas en error
		/// </summary>
		public const int ErroreBilancia = 10;
		/// <summary>
		/// Attesa posizionamento
		/// </summary>
		public const int AttesaPosizionamento = 12;

		public const int AttivaOutputErrore = 15;

		/// <summary>
		/// Outcome of the last weighing run. The weighing thread sets NONE before starting. When
		/// Execute fails it sets ERR_OUT if the current weighing was a second weighing, and ERR_IN
		/// otherwise, including when no current weighing is left.
		/// </summary>
		public enum ErrorStateEnum
		{
			ERR_OUT = 0,
			ERR_IN,
			NONE,
		}
		#endregion

		#region Private Attributes
		private ErrorStateEnum pError;
		private string pOperationMessage;

		/// <summary>
		/// Held by Execute for its whole run, so two Execute calls on this instance cannot overlap
		/// their transactions.
		/// </summary>
		private readonly object syncObject = new object();
      #endregion


		#region Public Attributes
		public bool StopThread = true;
		public int Status = AbortThread;
		public int TempoDaAttendere = 10;
		/// <summary>
		/// Read by Execute after the commit: when false, the ticket print and its retry prompt are
		/// skipped, while data transmission still happens.
		/// </summary>
		public bool StampaScontrino = true;
		public string MessaggioVisualizzatore = string.Empty;
		public bool PesataRiuscita;
		#endregion

		#region Properties
        /// <summary>
        /// Getter property of Error state
        /// </summary>
		public ErrorStateEnum Error
		{
			get
			{
				return pError;
			}
		}

        /// <summary>
        /// Delegate event raised when weighing operation has produced a message
        /// </summary>
        EventHandler operationMessageChanged;
        /// <summary>
        /// Event onOperationMessageChanged caught when weighing operation has produced a message
        /// </summary>
		public event EventHandler OperationMessageChanged
		{
			add
			{
				operationMessageChanged = 
					(EventHandler)Delegate.Combine(operationMessageChanged, value);
			}
			remove
			{
				operationMessageChanged = 
					(EventHandler)Delegate.Remove(operationMessageChanged, value);
			}
		}
		/// <summary>
		/// Raised with this as sender and null EventArgs on whichever thread set OperationMessage.
		/// During a weighing that is the Weighing thread, so subscribers that touch controls must
		/// marshal to the UI thread themselves.
		/// </summary>
		private void onOperationMessageChanged()
		{
			if (operationMessageChanged != null)
			{
				operationMessageChanged(this, null);
			}
		}
		/// <summary>
		/// Getter / Setter for operation messages
		/// </summary>
		public string OperationMessage
		{
			get
			{
				return pOperationMessage;
			}
			set
			{
				// Every assignment raises the event, even when the text is unchanged.
				pOperationMessage = value;
				onOperationMessageChanged();
			}
		}
		/// <summary>
		/// Static lock shared by all instances; it guards only the reference read and swap, not the
		/// LogicWeighing object it points to.
		/// </summary>
		static readonly object pSyncCurrentWeighing = new object();
		private LogicWeighing _CurrentWeighing = null;
		public LogicWeighing CurrentWeighing
		{
			get
			{
				object _syncObject;

				System.Threading.Monitor.Enter(_syncObject = pSyncCurrentWeighing);
				try
				{
					return _CurrentWeighing;
				}
				finally
				{
					System.Threading.Monitor.Exit(_syncObject);
				}
			}
			set
			{
				object _syncObject;

				System.Threading.Monitor.Enter(_syncObject = pSyncCurrentWeighing);
				try
				{
					_CurrentWeighing = value;
				}
				finally
				{
					System.Threading.Monitor.Exit(_syncObject);
				}
			}
		}
		/// <summary>
		/// Same field that Execute assigns from createWorker and that checkData and resetCode read
		/// directly; the property exposes it to other classes.
		/// </summary>
		private Logic.Worker pWorker = null;
		public Logic.Worker Worker
		{
			get
			{
				return pWorker;
			}
			set
			{
				pWorker = value;
			}
		}
		public enum WorkerEnum { QUALETRO, ADR, PDR, PW };
		/// <summary>
		/// Priority order is ADR, QUALETRO, PDR, then preset weight, by whichever selection is current.
		/// With none selected, an enabled ADR configuration picks ADR and anything else falls back
		/// to PW.
		/// </summary>
		public WorkerEnum WorkerType
		{
			get
			{
				ADRCfg adrCfg = DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg;
				if (ADRDbManager.ADRDbMgr.Current != null)
				{
					return WorkerEnum.ADR;
				}
				else if (QUALETRODbManager.QUALETRODbMgr.Current != null)
				{
					return WorkerEnum.QUALETRO;
				}
				else if (PDRDbManager.PDRDbMgr.Current != null)
				{
					return WorkerEnum.PDR;
				}
				else if (PresetWeightManager.PresetWeightMgr.Current != null)
				{
					return WorkerEnum.PW;
				}
				else if ((adrCfg != null) && (adrCfg.Enabled == true))
				{
					return WorkerEnum.ADR;
				}
				return WorkerEnum.PW;
			}
		}
		#endregion

		#region Worker Factory
		/// <summary>
		/// QUALETRO and ADR workers receive the command of the opening transaction, while PDR and
		/// preset weight workers take only the current item. When WorkerType falls back to ADR or
		/// PW with nothing selected, the worker is built from a null current item; Execute later
		/// rejects an ADR worker whose Code is null or empty.
		/// </summary>
		private Logic.Worker createWorker(IDbCommand command)
		{
			switch (WorkerType)
			{
				case WorkerEnum.QUALETRO:
					return new QUALETROWorker(QUALETRODbManager.QUALETRODbMgr.Current, command);
				case WorkerEnum.PDR:
					return new PDRWorker(PDRDbManager.PDRDbMgr.Current);
				case WorkerEnum.ADR:
					return new ADRWorker(ADRDbManager.ADRDbMgr.Current, command);
				case WorkerEnum.PW:
				default:
					return new PWWorker(PresetWeightManager.PresetWeightMgr.Current);
			}
		}
		/// <summary>
		/// Handlers of this group are subscribed in Init and called when a catalogue manager's
		/// current item changes. Choosing a preset weight resets the ADR, QUALETRO and PDR
		/// selections and raises OutputWeighingSelected; clearing it raises InputWeighingSelected.
		/// </summary>
		private void PW_CurrentChanged(IDbCommand command)
		{
			if (PresetWeightManager.PresetWeightMgr.Current != null)
			{
				ADRDbManager.ADRDbMgr.ResetCurrent(false);
				QUALETRODbManager.QUALETRODbMgr.ResetCurrent(false);
				PDRDbManager.PDRDbMgr.ResetCurrent(false);

				onOutputWeighingSelected();
			}
			else
			{
				onInputWeighingSelected();
			}
		}
		/// <summary>
		/// A PDR selection resets ADR and QUALETRO, clears the preset weight and raises
		/// OutputWeighingSelected; clearing it raises InputWeighingSelected.
		/// </summary>
		private void PDR_CurrentChanged(IDbCommand command)
		{
			if (PDRDbManager.PDRDbMgr.Current != null)
			{
				ADRDbManager.ADRDbMgr.ResetCurrent(false);
				QUALETRODbManager.QUALETRODbMgr.ResetCurrent(false);

				PresetWeightManager.PresetWeightMgr.Current = null;

				onOutputWeighingSelected();
			}
			else
			{
				onInputWeighingSelected();
			}
		}
		/// <summary>
		/// For ADR the direction depends on the selected item. A non-null Id raises
		/// OutputWeighingSelected, while a null Id, like clearing the selection, raises
		/// InputWeighingSelected.
		/// </summary>
		private void ADR_CurrentChanged(IDbCommand command)
		{
			if (ADRDbManager.ADRDbMgr.Current != null)
			{
				PDRDbManager.PDRDbMgr.ResetCurrent(false);
				QUALETRODbManager.QUALETRODbMgr.ResetCurrent(false);

				PresetWeightManager.PresetWeightMgr.Current = null;

				if (ADRDbManager.ADRDbMgr.Current.Id != null)
				{
					onOutputWeighingSelected();
				}
				else
				{
					onInputWeighingSelected();
				}
			}
			else
			{
				onInputWeighingSelected();
			}
		}

		/// <summary>
		/// Same Id rule as the ADR handler, applied to the current QUALETRO weighing rather than to
		/// the QUALETRO item.
		/// </summary>
		private void QUALETROWeighingDbMgr_CurrentChanged(IDbCommand command)
		{
			if (QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Current != null)
			{
				if (QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Current.Id != null)
				{
					onOutputWeighingSelected();
				}
				else
				{
					onInputWeighingSelected();
				}
			}
			else
			{
				onInputWeighingSelected();
			}
		}

		/// <summary>
		/// Unlike the other handlers, this one raises no selection event. The QUALETRO weighing handler
		/// decides between entry and exit.
		/// </summary>
		private void QUALETRO_CurrentChanged(IDbCommand command)
		{
			if (QUALETRODbManager.QUALETRODbMgr.Current != null)
			{
				ADRDbManager.ADRDbMgr.ResetCurrent(false);
				PDRDbManager.PDRDbMgr.ResetCurrent(false);

				PresetWeightManager.PresetWeightMgr.Current = null;
			}
		}
		#endregion    /* 'Worker' Factory */

		#region 'enum' InputWeighingSelected, OutputWeighingSelected, WeighingStart, WeighingEnd
		/// <summary>
		/// Events of this region are raised with this as sender and null EventArgs, so subscribers
		/// must not read members of the event argument.
		/// </summary>
		EventHandler inputWeighingSelected;
		/// <summary>
		/// Event that raise when input weighing selection is made
		/// </summary>
		public event EventHandler InputWeighingSelected
		{
			add
			{
				inputWeighingSelected =
					(EventHandler)Delegate.Combine(inputWeighingSelected, value);
			}
			remove
			{
				inputWeighingSelected =
					(EventHandler)Delegate.Remove(inputWeighingSelected, value);
			}
		}
		private void onInputWeighingSelected()
		{
			if (inputWeighingSelected != null)
			{
				inputWeighingSelected(this, null);
			}
		}

		EventHandler outputWeighingSelected;
		public event EventHandler OutputWeighingSelected
		{
			add
			{
				outputWeighingSelected =
					(EventHandler)Delegate.Combine(outputWeighingSelected, value);
			}
			remove
			{
				outputWeighingSelected =
					(EventHandler)Delegate.Remove(outputWeighingSelected, value);
			}
		}
		private void onOutputWeighingSelected()
		{
			if (outputWeighingSelected != null)
			{
				outputWeighingSelected(this, null);
			}
		}
		EventHandler weighingStart;
		public event EventHandler WeighingStart
		{
			add
			{
				weighingStart = (EventHandler)Delegate.Combine(weighingStart, value);
			}
			remove
			{
				weighingStart = (EventHandler)Delegate.Remove(weighingStart, value);
			}
		}
		private void onWeighingStart()
		{
			if (weighingStart != null)
			{
				weighingStart(this, null);
			}
		}
		EventHandler weighingEnd;
		public event EventHandler WeighingEnd
		{
			add
			{
				weighingEnd = (EventHandler)Delegate.Combine(weighingEnd, value);
			}
			remove
			{
				weighingEnd = (EventHandler)Delegate.Remove(weighingEnd, value);
			}
		}
		/// <summary>
		/// Unlocks the current scale before notifying subscribers. An exception while unlocking
		/// goes to LogFile.ShowError, but WeighingEnd is still raised.
		/// </summary>
		private void onWeighingEnd()
		{
            string scale = ScaleManager.ScaleManager.Current;
            try
            {
                if (ScaleManager.ScaleManager.CurrentIsValid)
                {
                    ScaleDevice.Unlock(scale);
                }
            }
            catch(Exception eExc) 
            {
                LogFile.ShowError(eExc);
            }
			
			if (weighingEnd != null)
			{
				weighingEnd(this, null);
			}
		}
		#endregion

		/// <summary>
		/// Static, so the busy flag is shared by every Manager instance. The setter copies each
		/// value to TransmissionManager.WeighingInProgress while holding the lock, keeping the two
		/// in step.
		/// </summary>
		static readonly object pSyncWeighing = new object();
		static bool pImWeighing = false;
		public static bool ImWeighing
		{
			get
			{
				object _syncObject;

				System.Threading.Monitor.Enter(_syncObject = pSyncWeighing);
				try
				{
					return pImWeighing;
				}
				finally
				{
					System.Threading.Monitor.Exit(_syncObject);
				}
			}
			set
			{
				object _syncObject;

				System.Threading.Monitor.Enter(_syncObject = pSyncWeighing);
				try
				{
					TransmissionManager.TransmissionManager.WeighingInProgress = pImWeighing = value;
				}
				finally
				{
					System.Threading.Monitor.Exit(_syncObject);
				}
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="scontrino_da_stampare"></param>
		/// <param name="tempo_attesa_stabile"></param>
		public void ExecuteWeighing(bool scontrino_da_stampare, int tempo_attesa_stabile)
		{
			// When EVDELIX is active, requests come from the terminal and a transmission is
			// configured, the weighing is handed to the transmission manager and no local thread
			// starts.
			Instance.TempoDaAttendere = tempo_attesa_stabile;
			// Execute reads StampaScontrino later on the Weighing thread, so the value is written
			// before the thread starts.
			Instance.StampaScontrino = scontrino_da_stampare;

			try
			{
				if (EnvironmentInfo.MPPisActive
					&& TransmissionManager.ConfigFunctions.Instance.RichiestaPesatura == TransmissionManager.ConfigFunctions.RichiestaPesaturaType.Terminale
					&& !String.IsNullOrEmpty(TransmissionManager.ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission))
				{                    
                    TransmissionManager.TransmissionManager.Instance.NuovaPesataEvdelix(ScaleManager.ScaleManager.Current);
				}
				else
				{
					// The weighing runs on its own thread so the caller returns at once.
					// Exceptions inside weighingThread are handled there; this catch only covers
					// the hand-off and the thread start.
					Thread thr = new Thread(weighingThread);
					thr.Name = "Weighing";
					thr.Start();
				}
			}
			catch (Exception eExc)
			{
				LogFile.StoreError(eExc, DebugLVL.IMPORTANT, "FATAL EXCEPTION");
			}
		}
		/// <summary>
		/// Two phases. The first checks the busy flag, scale validity, the minimum weight gate and
		/// database control, and each exit after the flag is set clears it again. The second runs
		/// Execute, and its finally raises WeighingEnd, releases database control and clears
		/// ImWeighing whatever the outcome.
		/// </summary>
		private void weighingThread()
		{
			try
			{
				if (ImWeighing)
				{
					// se il thread è usato significa che è già in pesata e ritorna senza
					// fare nulla.
					return;
				}
				ImWeighing = true;

				if (!ScaleManager.ScaleManager.CurrentIsValid)
				{
					ImWeighing = false;
					return;
				}

				// When MinWeightChecker reports the current scale as not enabled, the operator is
				// asked to unload the scale and nothing is weighed; a successful weighing calls
				// ResetEnabled for the same scale further down.
				if (!MinWeightChecker.Instance.IsEnabled(ScaleManager.ScaleManager.Current))
				{
					ErrorManager.ShowById("msg_UnloadScale");
					ImWeighing = false;
					return;
				}

				OperationMessage = DoubleWeighing.Localization.Resource.txt_CheckingDatabaseStatus;
				bool db_free = false;
				// Up to four attempts to take database control for this terminal's IP address,
				// sleeping one second after each failure. The fourth failure also sleeps, so a
				// busy server costs about four seconds before the retry message is shown.
				for (int i = 0; i < 4; i++)
				{
					if (DBManager.Instance.AppDbConnectionManager.GetDbControl(NetInfo.GetEthIpAddress()))
					{
						db_free = true;
						break;
					}

					System.Threading.Thread.Sleep(1000);
				}

				if (!db_free)
				{
					ErrorManager.ShowById("db_ServerIsBusyRetry");
					DBManager.Instance.AppDbConnectionManager.ReleaseDbControl(NetInfo.GetEthIpAddress());
					ImWeighing = false;
					return;
				}
			}
			catch (System.Net.Sockets.SocketException sexc)
			{
				LogFile.StoreError(sexc, DebugLVL.NORMAL, "CONNECTION ERROR");
				ImWeighing = false;
				return;
			}
			catch (Exception eExc)
			{
				LogFile.StoreError(eExc, DebugLVL.NORMAL, "ERROR EXCEPTION");
				DBManager.Instance.AppDbConnectionManager.ReleaseDbControl(NetInfo.GetEthIpAddress());
				ImWeighing = false;
				return;
			}

			try
			{
				// Cleared at the start of each run so Error and PrintedDataTxError describe this
				// weighing; NoAckReceived may set the latter again while it runs.
				pError = ErrorStateEnum.NONE;
				pPrintedDataTxError = false;

				OperationMessage = DoubleWeighing.Localization.Resource.txt_WeighingOpInProgress;
				onWeighingStart();

				// With axle weighing enabled on the scale, the vehicle is closed before Execute
				// and, on success, its axles are deleted.
				if (AxleManager.Instance.Enabled(ScaleManager.ScaleManager.Current))
				{
					AxleManager.Instance.VehicleEnd(ScaleManager.ScaleManager.Current);
				}

				// On failure the direction is taken from the weighing left in CurrentWeighing
				// before it is cleared. If the no-database path already cleared it, ERR_IN is
				// reported.
				if (!Execute())
				{
					if ((CurrentWeighing != null) && (CurrentWeighing.SecondWeighing))
					{
						pError = ErrorStateEnum.ERR_OUT;
					}
					else
					{
						pError = ErrorStateEnum.ERR_IN;
					}
					CurrentWeighing = null;
				}
				else
				{
					// Success steps: re-arm the minimum weight check and clear selections
					// according to ResetData. Then set the traffic light bit to "1" and signal
					// WeighingEndManager. Last, turn the light green with the weight of the step
					// just done: the second weight for a second weighing, the first otherwise.
					MinWeightChecker.Instance.ResetEnabled(ScaleManager.ScaleManager.Current);
					resetCode();

					TransmissionManager.TransmissionManager.Instance.OnChangeTrafficLightBit(ScaleManager.ScaleManager.Current, "1");
					WeighingEndManager.Signal();
					if (CurrentWeighing.SecondWeighing)
					{
						TrafficLightManager.Instance.SetGreen(ScaleManager.ScaleManager.Current, CurrentWeighing.SecondWeight);
					}
					else
					{
						TrafficLightManager.Instance.SetGreen(ScaleManager.ScaleManager.Current, CurrentWeighing.FirstWeight);
					}
					if(AxleManager.Instance.Enabled(ScaleManager.ScaleManager.Current))
					{
						AxleManager.Instance.DeleteAxles(ScaleManager.ScaleManager.Current);
					}

					// LastWeight keeps the newest weight. For example, a first weighing with
					// FirstWeight "12340" and an empty SecondWeight stores "12340", while a second
					// weighing stores its SecondWeight.
					if ((this.Worker == null) || (CurrentWeighing == null))
					{
						LastWeight = null;
					}
					else if (string.IsNullOrEmpty(CurrentWeighing.SecondWeight))
					{
						LastWeight = this.CurrentWeighing.FirstWeight;
					}
					else
					{
						LastWeight = this.CurrentWeighing.SecondWeight;
					}

					OperationMessage = DoubleWeighing.Localization.Resource.txt_WeighingOpComplete;
				}
			}
			catch (Exception eExc) 
			{
				LogFile.ShowError(eExc); 
			}
			finally
			{
				// Runs after a failed Execute and after an exception as well, so the scale unlock,
				// the release of database control and the busy flag reset are not skipped.
				onWeighingEnd();

				DBManager.Instance.AppDbConnectionManager.ReleaseDbControl(NetInfo.GetEthIpAddress());
				ImWeighing = false;
			}
		}
        

		/// <summary>
		/// Ultimo peso della pesata
		/// </summary>
		public string LastWeight{get;set;}
		/// <summary>
		/// Pulisce l'ultimo peso della pesata
		/// </summary>
		public void ClearLastWeight()
		{
			LastWeight = null;
		}

		/// <summary>
		/// Fallback used by Execute when no database transaction can be opened. It builds a
		/// PWWorker from the current preset weight whatever WorkerType says, and passes a null
		/// command to LogicWeighing.Execute. It skips the store, progressive number and field reset
		/// steps of the normal path. It returns false when the weighing fails or throws, and true
		/// otherwise, print failures included.
		/// </summary>
		private bool ExecuteNoDbWeighing()
		{
			try
			{
				LogFile.StoreMessage("Eseguita ExecuteNoDbWeighing", DebugLVL.DEBUG);

				Worker = new PWWorker(PresetWeightManager.PresetWeightMgr.Current);
				CurrentItemManager<Weighing> currWeighing = (CurrentItemManager<Weighing>)WeighingDbManager.WeighingDbMgr;

				currWeighing.Current = (CurrentWeighing = new LogicWeighing(true));

				if (!CurrentWeighing.Execute(Worker, null))
				{
					ErrorManager.ShowById(CurrentWeighing.IdError);

					CurrentWeighing = null;
					return false;
				}
				if (CurrentWeighing != null)
				{
					// Same rule as in Execute: data goes to the port for a second weighing, or for
					// a first one when TxFirstWeighing is set.
					if ((CurrentWeighing.Status == "SecondWeighing") ||
						(PrintedDataString.Configuration.DoubleWeighing.DWeighingCfgDbManager.DWeighingCfgDbMgr.Configuration.TxFirstWeighing == true))
					{
						// Invio dati al port
						PrintedDataString.Manager.Instance.SendPrintingData();
					}

					TransmissionManager.TransmissionManager.Instance.SendString();

					// After each failed print the error is shown and a Yes/No prompt with a
					// timeout value of 20 is offered; any result other than Yes stops retrying.
					// When MainPrinterError is set the retry calls Print(false), otherwise
					// Print(true).
					bool print_successfull = Printer.Instance.Print(false);
					while (!print_successfull)
					{
						ErrorManager.ShowById(Printer.Instance.IdError);
						if (MessageBoxEx.ShowTimeout(DoubleWeighing.Localization.Resource.txt_WeighingOpComplete + "\n" + DoubleWeighing.Localization.Resource.txt_TryToPrintAgain,
							null,
							20,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1) != DialogResult.Yes)
						{
							break;
						}
						if (Printer.Instance.MainPrinterError)
						{
							print_successfull = Printer.Instance.Print(false);
						}
						else
						{
							print_successfull = Printer.Instance.Print(true);
						}
					}
				}
			}
			catch (System.Exception eExc)
			{
				LogFile.ShowError(eExc);
				return false;
			}
			finally
			{
				// Repeats Unlock until IsLockedWeight reports the scale free, for the first and
				// then the second scale of the weighing; this also runs when an exception made the
				// method return false.
				if (CurrentWeighing != null)
				{
					while (ScaleDevice.IsLockedWeight(CurrentWeighing.FirstScale))
					{
						ScaleDevice.Unlock(CurrentWeighing.FirstScale);
					}
					while (ScaleDevice.IsLockedWeight(CurrentWeighing.SecondScale))
					{
						ScaleDevice.Unlock(CurrentWeighing.SecondScale);
					}
				}
			}
			return true;
		}

		private delegate bool checkDataEventHandler(IDbCommand command);
		/// <summary>
		/// Asks for missing product, customer and plate data, in that order, and returns false at
		/// the first one still missing while marked mandatory. Called from another thread, it
		/// re-invokes itself synchronously on the OneScale form's thread, where the list and
		/// message dialogs are shown.
		/// </summary>
		public bool checkData(IDbCommand command)
		{
			if (DesignPatterns.Singleton<UI.OneScale>.Instance.InvokeRequired)
			{
				return (bool)DesignPatterns.Singleton<UI.OneScale>.Instance.Invoke(new checkDataEventHandler(checkData), command);
			}
			else
			{
				// A list is offered when nothing is selected and the Selection setting matches the
				// direction: "Always", "Input" on an input weighing, or "Output" on an output
				// weighing. Count with an empty filter must also find at least one record. pWorker
				// must already be set, since its IsInputWeighing decides the direction.
				if (ProductDbManager.ProductDbMgr.Current == null)
				{
					if (ProductCfgDbManager.ProductCfgDbMgr.Configuration.Selection == "Always" ||
						(ProductCfgDbManager.ProductCfgDbMgr.Configuration.Selection == "Input" && pWorker.IsInputWeighing()) ||
						(ProductCfgDbManager.ProductCfgDbMgr.Configuration.Selection == "Output" && !pWorker.IsInputWeighing()))
					{
						int count = ProductDbManager.ProductDbMgr.Repository.Count("", command);
						if (count > 0)
						{
							ProductList.Show(true, true, command);
						}
					}

					// Checked again because the list may have set a current item. RequestedField
					// null counts as not mandatory; only true makes the field required.
					if (ProductDbManager.ProductDbMgr.Current == null)
					{
						if (ProductCfgDbManager.ProductCfgDbMgr.Configuration.RequestedField != null &&
							(bool)ProductCfgDbManager.ProductCfgDbMgr.Configuration.RequestedField == true)
						{
							OkMessage.ShowDialog(
								String.Format(DoubleWeighing.Localization.Resource.txt_ErrorDataMandatory,
								ProductDbManager.ProductDbMgr.TextHeader));
							return false;
						}
					}
				}
				// Same selection and mandatory rules as for the product, applied to the customer.
				if (CustomerDbManager.CustomerDbMgr.Current == null)
				{
					if (CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.Selection == "Always" ||
						(CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.Selection == "Input" && pWorker.IsInputWeighing()) ||
						(CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.Selection == "Output" && !pWorker.IsInputWeighing()))
					{
				  
						int count = CustomerDbManager.CustomerDbMgr.Repository.Count("",   command);
						if (count > 0)
						{
							CustomerList.Show(true, true, command);
						}
					}

					if (CustomerDbManager.CustomerDbMgr.Current == null)
					{
						if (CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.RequestedField != null &&
							(bool)CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.RequestedField == true)
						{
							OkMessage.ShowDialog(
								String.Format(DoubleWeighing.Localization.Resource.txt_ErrorDataMandatory,
								CustomerDbManager.CustomerDbMgr.TextHeader));
							return false;
						}
					}
				}
				// Same selection and mandatory rules as for the product, applied to the plate.
				if (PlateDbManager.PlateDbMgr.Current == null)
				{
					if (PlateCfgDbManager.PlateCfgDbMgr.Configuration.Selection == "Always" ||
						(PlateCfgDbManager.PlateCfgDbMgr.Configuration.Selection == "Input" && pWorker.IsInputWeighing()) ||
						(PlateCfgDbManager.PlateCfgDbMgr.Configuration.Selection == "Output" && !pWorker.IsInputWeighing()))
					{
						int count = PlateDbManager.PlateDbMgr.Repository.Count("", command);
						if (count > 0)
						{
							PlateList.Show(true, true, command);
						}
					}

					if (PlateDbManager.PlateDbMgr.Current == null)
					{
						if (PlateCfgDbManager.PlateCfgDbMgr.Configuration.RequestedField != null &&
							(bool)PlateCfgDbManager.PlateCfgDbMgr.Configuration.RequestedField == true)
						{
							OkMessage.ShowDialog(
								String.Format(DoubleWeighing.Localization.Resource.txt_ErrorDataMandatory,
								PlateDbManager.PlateDbMgr.TextHeader));
							return false;
						}
					}
				}

				return true;
			}
		}

		/// <summary>
		/// A first short transaction builds and validates the worker, and a second holds the whole
		/// weighing: store, worker print, progressive number and field reset, committed or rolled
		/// back as one. point names the stage reached, for the log. An ApplicationException marks
		/// an error already shown to the operator and just yields false; any other exception is
		/// logged with point and also yields false.
		/// </summary>
		private bool Execute()
		{
			string point = "Execute(0)";
			bool result = false;

			lock (syncObject)
			{
				try
				{
					try
					{
						IDbCommand initialscommand = DBManager.Instance.AppDbConnectionManager.BeginTransaction();

						// parte iniziale del software: serve per far funzionare anche senza ADR e/o QUALETRO
						// (WorkerType = PW)
						pWorker = createWorker(initialscommand);

						// The flow of ADR and QUALETRO requests stops.
						if (pWorker == null || string.IsNullOrEmpty(pWorker.Code) && pWorker is ADRWorker)
						{
							// Reached for a null worker or for an ADR worker with a null or empty
							// Code. Because && binds tighter than ||, a QUALETRO, PDR or PW worker
							// with an empty Code does not stop here.
							ErrorManager.ShowById("db_RecallCodeNotValid");
							throw new ApplicationException();
						}

						// The worker is built and validated in its own transaction, which is
						// committed before the weighing transaction is opened.
						if (!DBManager.Instance.AppDbConnectionManager.CommitHandle(false, initialscommand))
						{
							throw new System.Exception("Final Weighing CommitHandle FAILED!");
						}
					}
					catch (System.Exception)
					{
						point = "Execute(1bis)";
						throw;
					}

					IDbCommand command;
					try
					{
						// Database obbligatorio dopo la selezione del badge
						command = DBManager.Instance.AppDbConnectionManager.BeginTransaction();
					}
					catch (System.Exception eExc)
					{
						LogFile.StoreError(eExc);

						ErrorManager.ShowById("db_NoDbWeighing");

						// The error is logged and shown, then the weighing continues without
						// database; its result becomes the result of Execute, and the rest of this
						// method is skipped.
						return ExecuteNoDbWeighing();
					}

					try
					{
						// Gestione della luce rossa bloccata in presenza di un avvio pesata non andato a buon fine 
						ErrorManager.ResetConfiguredOutputs();

						// Hands the weighing transaction's command to the worker, which was built
						// with the command of the first, already committed transaction.
						pWorker.ChangeCommand(command);

						try
						{
							CurrentWeighing = new LogicWeighing();

							CurrentItemManager<Weighing> currWeighing = (CurrentItemManager<Weighing>)WeighingDbManager.WeighingDbMgr;
							// The new weighing is registered as the current item of the weighing
							// manager within this transaction before it executes.
							currWeighing.SetCurrent(CurrentWeighing, command);

							if (!CurrentWeighing.Execute(pWorker, command))
							{
								Catalogue.ErrorManager.ErrorManager.ShowById(CurrentWeighing.IdError);
								
								throw new System.ApplicationException();
							}
						}
						catch (System.Exception)
						{
							point = "Execute(2)";
							throw;
						}

						if ((CurrentWeighing.Status == "SecondWeighing") ||
							(PrintedDataString.Configuration.DoubleWeighing.DWeighingCfgDbManager.DWeighingCfgDbMgr.Configuration.TxFirstWeighing == true))
						{
							// Invio dati al port
							PrintedDataString.Manager.Instance.SendPrintingData();
						}

						// The worker decides the direction. An input weighing stores the first
						// weighing and raises the progressive number with firstWeighing true,
						// while an output weighing stores the second with false. A false from any
						// step becomes an ApplicationException, which rolls the transaction back.
						if (pWorker.IsInputWeighing(command) == true)
						{
							try
							{
								// Stampa dell'etichetta di Identificazione
								if (EndInputWeighing(command) == false)
								{
									throw new ApplicationException();
								}
								// Incremento del Numero Progressivo
								if (increaseProgressiveNumber(true, command) == false)
								{
									throw new ApplicationException();
								}
								if (FieldDbManager.FieldDbMgr.Reset(true, command) == false)
								{
									throw new ApplicationException();
								}
							}
							catch (System.Exception)
							{
								point = "Execute(3)";
								throw;
							}
						}
						else
						{
							try
							{
								if (EndOutputWeighing(command) == false)
								{
									throw new ApplicationException();
								}
								// Incremento del Numero Progressivo
								if (increaseProgressiveNumber(false, command) == false)
								{
									throw new ApplicationException();
								}
								if (FieldDbManager.FieldDbMgr.Reset(false, command) == false)
								{
									throw new ApplicationException();
								}
							}
							catch (System.Exception)
							{
								point = "Execute(4)";
								throw;
							}
						}

						// A failed commit is thrown as a plain exception, so it is rolled back and
						// then logged with point still at Execute(0), since no stage catch has
						// changed it.
						if (!DBManager.Instance.AppDbConnectionManager.CommitHandle(true, command))
						{
							throw new System.Exception("Final Weighing CommitHandle FAILED!");
						}
					}
					catch (Exception)
					{
						// Every failure inside the weighing transaction rolls it back and
						// rethrows; the command is closed in all cases.
						DBManager.Instance.AppDbConnectionManager.Rollback(true, command);
						throw;
					}
					finally
					{
						DBManager.Instance.AppDbConnectionManager.Close(command);
					}

					// Data is sent, the export counter raised and old weighings purged only after
					// the commit succeeded. An exception here is logged and the weighing, already
					// stored, still counts as done.
					try
					{
						// Invio dati al port
						PrintedDataString.Manager.Instance.SendPrintedData();

						// esportazione delle pesate (CSV)
						WeighingExportManager<Weighing>.Instance.IncrementCounter();

						// "Data purging" nelle pesate
						DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.DeleteOldWeighings();
					}
					catch (Exception eExc)
					{
						point = "Execute(5)";
						LogFile.StoreError(eExc, point);
					}

					// Transmission and printing run after the commit. An exception here is
					// rethrown as stage Execute(6), so Execute returns false and the thread
					// reports an error state even though the weighing is already stored.
					try
					{
						TransmissionManager.TransmissionManager.Instance.SendString();

						if (StampaScontrino)
						{
							bool print_successfull = Printer.Instance.Print(false);
							while (!print_successfull)
							{
								ErrorManager.ShowById(Printer.Instance.IdError);

								if (MessageBoxEx.ShowTimeout(DoubleWeighing.Localization.Resource.txt_WeighingOpComplete + "\n" + DoubleWeighing.Localization.Resource.txt_TryToPrintAgain,
									null,
									20,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button1) != DialogResult.Yes)
								{
									break;
								}
								if (Printer.Instance.MainPrinterError)
								{
									print_successfull = Printer.Instance.Print(false);
								}
								else
								{
									print_successfull = Printer.Instance.Print(true);
								}
							}
						}
					}
					catch (Exception)
					{
						point = "Execute(6)";
						throw;
					}

					result = true;
				}
				catch (System.ApplicationException)
				{
					result = false;
				}
				catch (System.Exception eExc)
				{
					LogFile.StoreError(eExc, point);
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// Raises the progressive number according to IncreaseProgressiveNumber: "Always" on every
		/// weighing, "Input" on first weighings, "Output" on second ones. For example, "Input" with
		/// firstWeighing false returns true without raising it, as does any other value. A missing
		/// configuration returns false, which aborts and rolls back the weighing.
		/// </summary>
		private bool increaseProgressiveNumber(bool firstWeighing, IDbCommand command)
		{
			WeighingOperationCfg cfg = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg;
			if (cfg == null)
			{
				return false;
			}

			string type = cfg.IncreaseProgressiveNumber;
			if (type == "Always")
			{
				return GD.GeneralDataManager.GeneralDataMgr.IncreaseProgressive(command);
			}
			else if (type == "Input")
			{
				if (firstWeighing)
				{
					return GD.GeneralDataManager.GeneralDataMgr.IncreaseProgressive(command);
				}
			}
			else if (type == "Output")
			{
				if (!firstWeighing)
				{
					return GD.GeneralDataManager.GeneralDataMgr.IncreaseProgressive(command);
				}
			}
			return true;
		}

		/// <summary>
		/// Stores the first weighing, then runs the worker's input print. It returns false if
		/// either fails, and the print is not attempted when storing fails.
		/// </summary>
		private bool EndInputWeighing(IDbCommand command)
		{
			if (CurrentWeighing.StoreFirstWeighing(command))
			{
				if (pWorker.EndInputPrint(command) == false)
				{
					return false;
				}

				return true;
			}
			return false;
		}

		/// <summary>
		/// Mirror of EndInputWeighing for the second weighing and the worker's output print.
		/// </summary>
		private bool EndOutputWeighing(IDbCommand command)
		{
			if (CurrentWeighing.StoreSecondWeighing(command))
			{
				if (pWorker.EndOutputPrint(command) == false)
				{
					return false;
				}

				return true;
			}
			return false;
		}

		/// <summary>
		/// After a successful weighing the worker clears its current selection, with ResetData
		/// passed on; ResetData true also clears the current coefficient.
		/// </summary>
		private void resetCode()
		{
			WeighingOperationCfg wcfg = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration;
			bool deleteCurrent = (wcfg.ResetData == true);
			if (pWorker != null)
			{
				pWorker.ClearCurrent(deleteCurrent);
			}

			if (deleteCurrent)
			{
				CoefficientDbManager.CoefficientDbMgr.Current = null;
			}
		}

		/// <summary>
		/// Created by the static initialiser and handed out by Instance.
		/// </summary>
		private static readonly Manager instance = new Manager();
		/// <summary>
		/// Subscribes the selection handlers, the no-ack handler and the automatic print request.
		/// Each call adds another set of subscriptions, so calling it twice makes every handler run
		/// twice.
		/// </summary>
		public void Init()
		{
			QUALETRODbManager.QUALETRODbMgr.CurrentChanged += new CurrentItemManager<QUALETRO>.CurrentChangedHandler(QUALETRO_CurrentChanged);
			QUALETROWeighingDbManager.QUALETROWeighingDbMgr.CurrentChanged += new CurrentItemManager<QUALETROWeighing>.CurrentChangedHandler(QUALETROWeighingDbMgr_CurrentChanged);
			ADRDbManager.ADRDbMgr.CurrentChanged += new CurrentItemManager<ADR>.CurrentChangedHandler(ADR_CurrentChanged);
			PDRDbManager.PDRDbMgr.CurrentChanged += new CurrentItemManager<PDR>.CurrentChangedHandler(PDR_CurrentChanged);
			PresetWeightManager.PresetWeightMgr.CurrentChanged += new CurrentItemManager<PresetWeight>.CurrentChangedHandler(PW_CurrentChanged);

			PrintedDataString.Manager.Instance.NoAckReceived += new EventHandler(PrintedDataString_NoAckReceived);

			TransmissionManager.TransmissionManager.AutomaticPrintRequested += new EventHandler<CbWeightViewer.Events.ScaleEventArgs>(TransmissionManager_AutomaticPrintRequested);
		}

		/// <summary>
		/// An automatic print request from the transmission manager starts a weighing on the
		/// singleton with ticket printing on.
		/// </summary>
		private void TransmissionManager_AutomaticPrintRequested(object sender, CbWeightViewer.Events.ScaleEventArgs e)
		{
			Manager.Instance.ExecuteWeighing(true, Manager.ErroreBilancia);
		}

		/// <summary>
		/// Cleared at the start of each weighing thread run and set by any later NoAckReceived from
		/// PrintedDataString. It tells whether an acknowledgement was missed since the current or
		/// last weighing began.
		/// </summary>
		private bool pPrintedDataTxError = false;
		public bool PrintedDataTxError{get{return pPrintedDataTxError;}}

		private void PrintedDataString_NoAckReceived(object sender, EventArgs e)
		{
			pPrintedDataTxError = true;
		}

		private static readonly object pSyncObject = new object();
		public static Manager Instance
		{
			get
			{
				object _syncObject;

				System.Threading.Monitor.Enter(_syncObject = pSyncObject);
				try
				{
					return instance;
				}
				finally
				{
					System.Threading.Monitor.Exit(_syncObject);
				}
			}
		}
		public Manager()
		{
		}
	}
}
