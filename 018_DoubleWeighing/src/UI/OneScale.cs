/*
 * Runs the main operator screen of a scale terminal: a Windows Forms form whose four pages show
 * the live weight, weighing data, shortcuts and EVDELIX results, above a command strip for zero,
 * tare, manual and weighing actions. The constructor lays out the controls, then onGotVisibility
 * picks weight panels from the scale count, subscribes to manager, database, card, export and IO
 * events and starts a one-second photocell timer. A background thread then walks a state machine
 * held in Logic.Manager.Instance.Status about once a second, comparing gross weight with a
 * configured threshold and driving report text, the manual button and outputs. Opening Tools tears
 * this down through onLostVisibility, and closing it rebuilds it through onGotVisibility.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Renvaren.UIElements;
using Renvaren.Controls;
using System.ComponentModel;
using Renvaren.Controls.CommonControls;
using ManagedFramework.Device.IO;
using Shortcuts;
using AdvUIControls;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace DoubleWeighing.UI
{
    /// <summary>
    /// Handlers reached from other threads marshal onto the UI thread with Invoke before touching
    /// controls. The background loop and the UI share state only through Logic.Manager.Instance and
    /// the controls. pMainViewer, pEvdelixViewer and panelEvdelixViewer are set during construction
    /// through Init and onGotVisibility.
    /// </summary>
    internal class OneScale : System.Windows.Forms.Form
    {
        #region delegates

        /// <summary>
        /// Signature SetReportText uses to re-enter itself on the UI thread, with the text as the
        /// single Invoke argument.
        /// </summary>
        private delegate void SetReportDelegate(string txt);

        #endregion

        #region property

        /// <summary>
        /// Background thread running ThresholdThread for the life of the form. Its while loop ends
        /// only when an exception reaches the outer catch in ThresholdThread.
        /// </summary>
        public Thread Threshold;

        /// <summary>
        /// Wraps uiButtonWeighingOperation and is driven by WeighingEvent values. IN_SEL and
        /// OUT_SEL come from the manager's selection events and from weighingEnd, BEGIN comes from
        /// weighingStart, and END comes from weighingEnd.
        /// </summary>
        Main.BtnWeighOpManager pBtnWeighOpManager;
        /// <summary>
        /// Last list returned by Manager.Instance.LoadShortcutList in updateShortcut. Only its
        /// first four entries are placed, one per shortcut panel.
        /// </summary>
        List<Shortcuts.Shortcut> pShortcutList;

        #endregion
        #region Timer per l'attivazione della fotocellula remota per l'aggiornamento dell'abilitazione del bottone dell'operazione di pesata

        /// <summary>
        /// Null when no remote photocell is configured, or after
        /// StopRemotePhotocellToRefreshBtnWeighOpManagerState has run. Otherwise it calls
        /// checkRemotePhotocellInput on a thread-pool thread every second, so the weighing button
        /// follows the enable input even when no IO event arrives.
        /// </summary>
        System.Threading.Timer _timerRemotePhotoc = null;

        #endregion

        #region mainscale weightviewer

        /// <summary>
        /// Interface view of the panel currently in uiGridPanelWeight. changeMainPanel sets it
        /// together with pWeightPanel, and checkWeightViewer starts it only while page 0 is
        /// selected.
        /// </summary>
        private Main.IWeightViewer pMainViewer;
        /// <summary>
        /// Overlay that toggleHitTest places on top of uiElementPanelControl to catch touches while
        /// a weighing or an EVDELIX weighing runs. It is built once and reused.
        /// </summary>
        private UIPanel _trPanel = new UIPanel();
        /// <summary>
        /// Order matters. InitializeComponent creates the controls that Init configures, and Init
        /// ends in onGotVisibility, which builds the viewers and subscribes events before the
        /// background thread starts.
        /// </summary>
        public OneScale()
        {
            InitializeComponent();

            Init();

            // The thread runs in the background, so it does not keep the process alive. Its loop only
            // idles while StopThread is true.
            Threshold = new System.Threading.Thread(new System.Threading.ThreadStart(ThresholdThread));
            Threshold.Name = "Threshold";
            Threshold.IsBackground = true;
            Threshold.Start();
        }

        /// <summary>
        /// Reads the remote photocell configuration each time the screen is shown. With at least
        /// one entry it creates the timer only if none exists, so a second call adds no timer; the
        /// first tick comes after 1000 ms, then every 1000 ms. A null or empty list tears down any
        /// running timer.
        /// </summary>
        private void StartRemotePhotocellToRefreshBtnWeighOpManagerState()
        {
            List<IO_Manager.Input.WeighingEnabled.Configuration.InputEnableWeighingCfg> confL = IO_Manager.Input.WeighingEnabled.Configuration.InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.RemotePhotocellList();
            if (confL != null && confL.Count > 0)
            {
                if (_timerRemotePhotoc == null) _timerRemotePhotoc = new System.Threading.Timer(new TimerCallback(this.checkRemotePhotocellInput), null, 1000, 1000);
            }
            else
            {
                StopRemotePhotocellToRefreshBtnWeighOpManagerState();
            }
        }

        /// <summary>
        /// Setting the timer to Infinite before Dispose keeps new ticks from being scheduled.
        /// Clearing the field lets the start method build a fresh timer and turns
        /// ChangeTimerRemotePhotocell into a no-op in the meantime.
        /// </summary>
        private void StopRemotePhotocellToRefreshBtnWeighOpManagerState()
        {
            if (_timerRemotePhotoc != null)
            {
                _timerRemotePhotoc.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                _timerRemotePhotoc.Dispose();
                _timerRemotePhotoc = null;
            }
        }

        /// <param name="due">Amount of time to delay before the invoking the callback method specified</param>
        /// <param name="period">Time interval between invocations of the callback method specified</param>
        private void ChangeTimerRemotePhotocell(int due, int period)
        {
            // weighingStart passes Infinite twice to pause polling during a weighing, and
            // weighingEnd passes 1000, 1000 to resume it. Nothing happens when no timer was
            // created.
            if (_timerRemotePhotoc != null) _timerRemotePhotoc.Change(due, period);
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. IOManager_StatusChanged does not read its
        /// arguments and marshals itself to the UI thread, so null and false just force a fresh
        /// read of the enable input.
        /// </summary>
        private void checkRemotePhotocellInput(object state)
        {
            IOManager_StatusChanged(null, false);
        }

        #endregion

        #region init

        /// <summary>
        /// The overlay and the button manager are created first because the handlers subscribed by
        /// onGotVisibility use them. initResources sets both button captions before the first
        /// display.
        /// </summary>
        void Init()
        {
            InitTransparentPanel();
            pBtnWeighOpManager = new Main.BtnWeighOpManager(uiButtonWeighingOperation);
            initResources();
            dataView.Init();
            onGotVisibility();
        }

        /// <summary>
        /// Sized to the full 640x480 client area with Fill alignment, so once added it covers every
        /// control beneath it. Scrolling is off so it cannot be moved aside.
        /// </summary>
        void InitTransparentPanel()
        {
            _trPanel.BackColor = Color.Transparent;
            _trPanel.EnableScroll = false;
            _trPanel.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 640, 480);
            _trPanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
        }

        /// <summary>
        /// Called from onGotVisibility each time the screen is shown. It pairs with ResetEvent,
        /// which onLostVisibility calls before the tools window opens.
        /// </summary>
        void InitEvent()
        {
            viewCmd.Click += new Main.ViewCmd.ClickDelegate(viewCmd_Clicked);

            DoubleWeighing.Logic.Manager.Instance.OperationMessageChanged += new EventHandler(operationMessageChanged);
            DoubleWeighing.Logic.Manager.Instance.InputWeighingSelected += new EventHandler(inputWeighingSelected);
            DoubleWeighing.Logic.Manager.Instance.OutputWeighingSelected += new EventHandler(outputWeighingSelected);
            DoubleWeighing.Logic.Manager.Instance.WeighingEnd += new EventHandler(weighingEnd);
            DoubleWeighing.Logic.Manager.Instance.WeighingStart += new EventHandler(weighingStart);

            IOManager.StatusChanged += new IOManager.StatusChangedHandler(IOManager_StatusChanged);

            // The handler ignores its argument and reads DBManager.Instance.IsOfflineMode, so this
            // direct call paints the report bar before the first offline event arrives.
            offlineModeChanged(false);

            DBManager.Instance.BaseConnection.OfflineModeChanged += new DBLib.DispatcherConnection.OfflineModeChangedHandler(offlineModeChanged);
            DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.ADR.ADR>.CurrentChangedHandler(adrCurrentChanged);
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PDR.PDR>.CurrentChangedHandler(pdrCurrentChanged);
            DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.QUALETRO.QUALETRO>.CurrentChangedHandler(qualetroCurrentChanged);
            DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PW.PresetWeight>.CurrentChangedHandler(pwCurrentChanged);

            TransmissionManager.TransmissionManager.Instance.NewStandardEVDELIXWeighing += new TransmissionManager.TransmissionManager.NewEVDELIXWeighingEventHandler(updatePanelEVDELIX);
            TransmissionManager.TransmissionManager.Instance.NewEVDELIXWeighing += new TransmissionManager.TransmissionManager.NewEVDELIXWeighingEventHandler(updatePanelEVDELIX);
            TransmissionManager.TransmissionManager.Instance.EVDELIXWeighingInProgress += new EventHandler(evdelixWeighingInProgress);
            TransmissionManager.TransmissionManager.Instance.EVDELIXWeighingEnd += new EventHandler(evdelixWeighingEnd);

            Manager.Instance.ItemListChanged += new EventHandler(shortcuts_ItemListChanged);

            ScaleManager.ScaleManager.CurrentChanged += new EventHandler(ScaleManager_CurrentChanged);

            // Card results and export progress go straight to report bar methods, so these
            // messages bypass OperationMessage.
            CardManager.Instance.CardAccepted += new CardManager.CardAcceptedHandler(uiReportBar.cardAccepted);
            CardManager.Instance.CardRejected += new CardManager.CardRejectedHandler(uiReportBar.cardRejected);

            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.ExportInProgress += new EventHandler(uiReportBar.exportInProgress);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.ExportCompleted += new EventHandler(uiReportBar.processCompleted);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.FtpInProgress += new EventHandler(uiReportBar.ftpInProgress);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.FtpCompleted += new EventHandler(uiReportBar.processCompleted);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.EMailInProgress += new EventHandler(uiReportBar.emailInProgress);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.EMailCompleted += new EventHandler(uiReportBar.processCompleted);

            // SumSettingChanged reuses the scale handler, so a change in the sum composition
            // refreshes the selector highlights and the weighing button.
            CbWeightViewer.Events.SumSettingChanged += new EventHandler(ScaleManager_CurrentChanged);

            Catalogue.ErrorManager.ErrorManager.MsgErrorChanged += new EventHandler<Catalogue.ErrorManager.MyMsgEvent>(ErrorManager_MsgErrorChanged);

            // NedapEnabled is a nullable flag, and this test is true only when it holds true. In
            // that mode the loop's state is seeded from the scale before StopThread is cleared, so
            // the first pass starts from BilanciaDaScaricare, BilanciaScarica, or AbortThread when
            // the scale cannot be read.
            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.GetValueOrDefault() && DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.HasValue)
            {
                CheckCondizioniIniziali();
                DoubleWeighing.Logic.Manager.Instance.StopThread = false;
            }
        }

        /// <summary>
        /// Sends error text through OperationMessage rather than writing the report bar directly.
        /// IOManager_StatusChanged and weighingEnd set the same property, and
        /// operationMessageChanged displays it.
        /// </summary>
        void ErrorManager_MsgErrorChanged(object sender, Catalogue.ErrorManager.MyMsgEvent e)
        {
            DoubleWeighing.Logic.Manager.Instance.OperationMessage = e.Message ;
        }
        #endregion

        #region event
        /// <summary>
        /// Reverse of InitEvent, called from onLostVisibility and Dispose. With NedapEnabled,
        /// StopThread is set first, so after its current pass the background loop sits in its
        /// five-second sleep instead of driving the report bar and outputs.
        /// </summary>
        void ResetEvent()
        {
            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.GetValueOrDefault() && DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.HasValue)
            {
                DoubleWeighing.Logic.Manager.Instance.StopThread = true;
            }

            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match.
            viewCmd.Click -= new Main.ViewCmd.ClickDelegate(viewCmd_Clicked);

            IOManager.StatusChanged -= new IOManager.StatusChangedHandler(IOManager_StatusChanged);

            DoubleWeighing.Logic.Manager.Instance.OperationMessageChanged -= new EventHandler(operationMessageChanged);
            DoubleWeighing.Logic.Manager.Instance.InputWeighingSelected -= new EventHandler(inputWeighingSelected);
            DoubleWeighing.Logic.Manager.Instance.OutputWeighingSelected -= new EventHandler(outputWeighingSelected);
            DoubleWeighing.Logic.Manager.Instance.WeighingEnd -= new EventHandler(weighingEnd);
            DoubleWeighing.Logic.Manager.Instance.WeighingStart -= new EventHandler(weighingStart);

            DBManager.Instance.OfflineModeChanged -= new DBManager.OfflineModeHandler(offlineModeChanged);

            DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.ADR.ADR>.CurrentChangedHandler(adrCurrentChanged);
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PDR.PDR>.CurrentChangedHandler(pdrCurrentChanged);
            DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.QUALETRO.QUALETRO>.CurrentChangedHandler(qualetroCurrentChanged);
            DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PW.PresetWeight>.CurrentChangedHandler(pwCurrentChanged);

            TransmissionManager.TransmissionManager.Instance.NewStandardEVDELIXWeighing -= new TransmissionManager.TransmissionManager.NewEVDELIXWeighingEventHandler(updatePanelEVDELIX);
            TransmissionManager.TransmissionManager.Instance.NewEVDELIXWeighing -= new TransmissionManager.TransmissionManager.NewEVDELIXWeighingEventHandler(updatePanelEVDELIX);
            TransmissionManager.TransmissionManager.Instance.EVDELIXWeighingInProgress -= new EventHandler(evdelixWeighingInProgress);
            TransmissionManager.TransmissionManager.Instance.EVDELIXWeighingEnd -= new EventHandler(evdelixWeighingEnd);

            Manager.Instance.ItemListChanged -= new EventHandler(shortcuts_ItemListChanged);

            ScaleManager.ScaleManager.CurrentChanged -= new EventHandler(ScaleManager_CurrentChanged);

            CardManager.Instance.CardAccepted -= new CardManager.CardAcceptedHandler(uiReportBar.cardAccepted);
            CardManager.Instance.CardRejected -= new CardManager.CardRejectedHandler(uiReportBar.cardRejected);

            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.ExportInProgress -= new EventHandler(uiReportBar.exportInProgress);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.ExportCompleted -= new EventHandler(uiReportBar.processCompleted);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.FtpInProgress -= new EventHandler(uiReportBar.ftpInProgress);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.FtpCompleted -= new EventHandler(uiReportBar.processCompleted);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.EMailInProgress -= new EventHandler(uiReportBar.emailInProgress);
            CSV.WeighingExportManager<DoubleWeighingCatalogue.Weighing.Weighing>.Instance.EMailCompleted -= new EventHandler(uiReportBar.processCompleted);

            CbWeightViewer.Events.SumSettingChanged -= new EventHandler(ScaleManager_CurrentChanged);
        }
        #endregion

        #region scale

        /// <summary>
        /// Hides all five selector letters first. With more than one scale, each letter is then
        /// shown only if ValidName accepts it. Example: scales A and B plus a valid S show A, B and
        /// S and hide C and D; a single scale keeps all five hidden.
        /// </summary>
        void InitScales()
        {
            AccessLvl.ScaleEventArgs e = uiReportBar.CurrentEventArgs();
            e.VisibleA = false; e.VisibleB = false; e.VisibleC = false; e.VisibleD = false; e.VisibleS = false;

            if (CbScale.ScaleDevice.ScaleList().Length > 1)
            {
                e.VisibleA = CbScale.ScaleDevice.ValidName("A");
                e.VisibleB = CbScale.ScaleDevice.ValidName("B");
                e.VisibleC = CbScale.ScaleDevice.ValidName("C");
                e.VisibleD = CbScale.ScaleDevice.ValidName("D");
                e.VisibleS = CbScale.ScaleDevice.ValidName("S");
            }
            uiReportBar.currentScaleChanged(this, e);
        }

        /// <summary>
        /// Parameterless overload so onGotVisibility can refresh the selector without building
        /// event arguments.
        /// </summary>
        void ScaleManager_CurrentChanged()
        {
            ScaleManager_CurrentChanged(null, null);
        }

        /// <summary>
        /// Refreshes the selector highlights, the weighing button and the tare buttons for
        /// ScaleManager.ScaleManager.Current, marshalling first when raised off the UI thread.
        /// </summary>
        void ScaleManager_CurrentChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(ScaleManager_CurrentChanged), sender, e);
                return;
            }

            AccessLvl.ScaleEventArgs arg = uiReportBar.CurrentEventArgs();
            if (ScaleManager.ScaleManager.Current == "S")
            {
                // The sum setting string is scanned for scale letters. Example: "ab" becomes "AB",
                // which selects A and B alongside S while C and D stay clear. Contains matches
                // anywhere in the string.
                string scale = CbScale.ScaleDevice.GetSumSetting("S");
                arg.SelectA = scale.ToUpper().Contains("A");
                arg.SelectB = scale.ToUpper().Contains("B");
                arg.SelectC = scale.ToUpper().Contains("C");
                arg.SelectD = scale.ToUpper().Contains("D");
                arg.SelectS = true;

                // For the sum scale, the weighing button is hidden only on the data, shortcut and
                // EVDELIX pages, when the instrument is legal and S is an indicator.
                // uiButtonSwitchView takes its place.
                if ((uiPagePanel.SelectedPageIndex == 0) || (!CbScale.Info.IsLegal) || (CbScale.ScaleDevice.GetScaleType("S") != ScaleDefinition.ScaleType.Indicator))
                {
                    SetWeighingButton(true);
                }
                else
                {
                    SetWeighingButton(false);
                }
            }
            else
            {
                // For a single scale, exactly one of A to D is selected, or none if Current holds
                // another value. The weighing button is always shown in this case.
                arg.SelectA = ScaleManager.ScaleManager.Current == "A";
                arg.SelectB = ScaleManager.ScaleManager.Current == "B";
                arg.SelectC = ScaleManager.ScaleManager.Current == "C";
                arg.SelectD = ScaleManager.ScaleManager.Current == "D";
                arg.SelectS = false;

                SetWeighingButton(true);
            }

            uiReportBar.currentScaleChanged(this, arg);

            try
            {
                // Abilitazione pulsanti tara
                ScaleDefinition.TareStatusWord8 d = CbScale.ScaleDevice.GetTareStatus(ScaleManager.ScaleManager.Current);
                uiButtonAutoTare.Enabled = d.AutoTare;
                uiButtonTare.Enabled = d.PresetTare;
            }
            catch
            {
                // Any failure reading the tare status disables both tare buttons. The log entry is
                // skipped when no scale exists, so a terminal without scales does not log on every
                // refresh.
                uiButtonAutoTare.Enabled = false;
                uiButtonTare.Enabled = false;
                if (CbScale.ScaleDevice.ScaleList().Length > 0)
                {
                    Log.LogFile.StoreMessage(Localization.Resource.txt_errTareKeys);
                }
            }
        }
        #endregion

        #region EVDELIX
        /// <summary>
        /// An EVDELIX weighing has finished, so input is unblocked and the EVDELIX message is shown.
        /// </summary>
        void evdelixWeighingEnd(object sender, EventArgs e)
        {
            // Windows Forms calls an EventHandler passed to Invoke without arguments with the form
            // as sender and EventArgs.Empty, so the re-entry takes the UI-thread branch.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(evdelixWeighingEnd));
                return;
            }

            // Input is released before the message is shown. The 3 goes to setMessageAndTimer
            // together with EvdelixNewString.
            toggleHitTest(true);

            uiReportBar.setMessageAndTimer(TransmissionManager.TransmissionManager.EvdelixNewString, 3);
        }

        /// <summary>
        /// Blocks input while an EVDELIX weighing is in progress. evdelixWeighingEnd undoes this.
        /// </summary>
        void evdelixWeighingInProgress(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(evdelixWeighingInProgress));
                return;
            }

            toggleHitTest(false);
        }

        /// <summary>
        /// Subscribed to both the standard and the plain EVDELIX weighing events. It writes to
        /// whichever viewer changeEvdelixPanel created most recently.
        /// </summary>
        private void updatePanelEVDELIX(ScaleDefinition.IMPPWeight evdelixWeight)
        {
            panelEvdelixViewer.Update(evdelixWeight);
        }
        #endregion

        #region uiReportBar

        /// <summary>
        /// The bool is only forwarded through Invoke; the colour comes from
        /// DBManager.Instance.IsOfflineMode. Offline gives OrangeRed. Online gives the theme's
        /// primary dark colour under the light theme and Transparent otherwise. Exceptions,
        /// including those from Invoke, are logged and leave the colour unchanged.
        /// </summary>
        void offlineModeChanged(bool offline)
        {
            try
            {
                if (InvokeRequired) { Invoke(new DBLib.Connection.AConnectionManager.OfflineModeChangedHandler(offlineModeChanged), offline); }
                else
                {
                    uiReportBar.BackColor =
                        DBManager.Instance.IsOfflineMode ? Color.OrangeRed :
                        (AdvUIControls.Drawing.ColorSet.Theme == AdvUIControls.Drawing.ColorSet.ThemeShade.Light ?
                            AdvUIControls.Drawing.ColorSet.ThemePrimaryDarkColor : Color.Transparent);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// The report bar shows the current recall record, or empty text when the record is
        /// cleared. The handlers for ADR, PDR, QUALETRO and preset weight all write to the same bar, so
        /// whichever fired last wins.
        /// </summary>
        void adrCurrentChanged(IDbCommand command)
        {
            try
            {
                if (InvokeRequired) { Invoke(new DBLib.CurrentItemManager<DoubleWeighingCatalogue.ADR.ADR>.CurrentChangedHandler(adrCurrentChanged), command); }
                else
                {
                    DoubleWeighingCatalogue.ADR.ADR adr = DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.Current;
                    // A null current record clears the bar. Otherwise the text is the resource
                    // caption, a space and RecallCode.
                    if (adr == null) { uiReportBar.Text = string.Empty; }
                    else { uiReportBar.Text = DoubleWeighingCatalogue.ADR.ADRResources.TxtAutomaticDataRecall + " " + adr.RecallCode; }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// Same pattern as adrCurrentChanged. The text joins the caption, Code and PresetWeight
        /// with single spaces, so code P1 with preset 1200 shows the caption followed by "P1 1200".
        /// </summary>
        void pdrCurrentChanged(IDbCommand command)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PDR.PDR>.CurrentChangedHandler(pdrCurrentChanged), command);
                }
                else
                {
                    DoubleWeighingCatalogue.PDR.PDR pdr = DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Current;
                    if (pdr == null) uiReportBar.Text = string.Empty;
                    else uiReportBar.Text = DoubleWeighingCatalogue.PDR.PDRResources.TxtPredetWeightDataRecall + " " + pdr.Code + " " + pdr.PresetWeight;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// Same pattern, showing the caption and the QUALETRO Code. The loop's QUALETRO branch
        /// reads the same Current record to decide whether an automatic weighing may start.
        /// </summary>
        void qualetroCurrentChanged(IDbCommand command)
        {
            try
            {
                if (InvokeRequired) { Invoke(new DBLib.CurrentItemManager<DoubleWeighingCatalogue.QUALETRO.QUALETRO>.CurrentChangedHandler(qualetroCurrentChanged), command); }
                else
                {
                    DoubleWeighingCatalogue.QUALETRO.QUALETRO qualetro = DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Current;
                    if (qualetro == null) uiReportBar.Text = string.Empty;
                    else uiReportBar.Text = DoubleWeighingCatalogue.QUALETRO.QUALETROResources.TxtRegistryDataRecall + " " + qualetro.Code;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// Same pattern for the preset weight record, showing its InputWeight after the caption.
        /// </summary>
        void pwCurrentChanged(IDbCommand command)
        {
            try
            {
                if (InvokeRequired) { Invoke(new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PW.PresetWeight>.CurrentChangedHandler(pwCurrentChanged), command); }
                else
                {
                    DoubleWeighingCatalogue.PW.PresetWeight pw = DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.Current;
                    if (pw == null) { uiReportBar.Text = string.Empty; }
                    else { uiReportBar.Text = Localization.Resource.txt_PresetWeight + " " + pw.InputWeight; }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }
        #endregion

        #region shortcut

        #region ItemListChanged event

        /// <summary>
        /// Marshals first, then rebuilds the four shortcut panels. Errors from the rebuild are
        /// logged, not thrown back to the caller.
        /// </summary>
        void configDataChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) { Invoke(new EventHandler(configDataChanged), sender, e); return; }

            try
            {
                updateShortcut();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }
        #endregion

        /// <summary>
        /// uiShortcuts.Init refreshes the shortcut page before updateShortcut refills the four
        /// panels on the weight page.
        /// </summary>
        void initShortcut()
        {
            uiShortcuts.Init();
            updateShortcut();
        }

        /// <summary>
        /// Shortcut children are disposed before removal, and Clear then drops any children of
        /// other types. Layout is suspended so the panel is laid out once at the end.
        /// </summary>
        void removeShortcut(UIPanel panel)
        {
            panel.SuspendLayout();
            UIElement.UIElementCollection children = panel.Children;
            for (int i = 0; i < children.Count; i++)
            {
                if (children[i] is Shortcuts.Shortcut)
                {
                    (children[i] as Shortcuts.Shortcut).Dispose();
                    panel.Children.Remove((children[i] as Shortcuts.Shortcut));
                }
            }
            panel.Children.Clear();
            panel.ResumeLayout();
        }

        /// <summary>
        /// Every panel is emptied before loading, so a shorter list leaves the trailing panels
        /// blank. Example: three shortcuts fill panels 0 to 2 and leave panel 3 empty; a null list
        /// leaves all four empty.
        /// </summary>
        void updateShortcut()
        {
            removeShortcut(uiPanelShortcut0);
            removeShortcut(uiPanelShortcut1);
            removeShortcut(uiPanelShortcut2);
            removeShortcut(uiPanelShortcut3);

            // load shortcut list
            pShortcutList = Manager.Instance.LoadShortcutList(false, 0, 4);

            if (pShortcutList == null) return;

            if (pShortcutList.Count > 0) loadShortcut(uiPanelShortcut0, pShortcutList[0]);
            if (pShortcutList.Count > 1) loadShortcut(uiPanelShortcut1, pShortcutList[1]);
            if (pShortcutList.Count > 2) loadShortcut(uiPanelShortcut2, pShortcutList[2]);
            if (pShortcutList.Count > 3) loadShortcut(uiPanelShortcut3, pShortcutList[3]);
        }

        /// <summary>
        /// A null entry is skipped, leaving that panel blank. The item gets an image-above-text
        /// layout that fills its panel, replacing whatever layout it had.
        /// </summary>
        void loadShortcut(UIPanel panel, Shortcuts.Shortcut item)
        {
            if (item == null) return;

            item.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            item.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 50, 50);
            panel.Children.Add(item);
        }

        #endregion

        /// <summary>
        /// Shows the generic operation label only when EVDELIX is active, requests are inbound-only,
        /// and a transmission is configured. Otherwise it shows the inbound label.
        /// </summary>
        void initResources()
        {
            if (ManagedFramework.EnvironmentInfo.MPPisActive && TransmissionManager.ConfigFunctions.Instance.RichiestaPesatura == TransmissionManager.ConfigFunctions.RichiestaPesaturaType.val_Serial &&
                !string.IsNullOrEmpty(TransmissionManager.ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission))
            {
                // Both buttons get the same caption because SetWeighingButton shows one in place
                // of the other in the same grid cell.
                uiButtonWeighingOperation.Text = Localization.Resource.txt_WeighingOperation;
                uiButtonSwitchView.Text = Localization.Resource.txt_WeighingOperation;
            }
            else
            {
                uiButtonWeighingOperation.Text = Localization.Resource.txt_WeighingOperationIn;
                uiButtonSwitchView.Text = Localization.Resource.txt_WeighingOperationIn;
            }
        }

        #region weightviewer

        /// <summary>
        /// Picks the page 0 weight panel from the scale count, whether a sum scale S is valid, its
        /// type and the Visualization setting. It replaces the panel only when the type differs.
        /// Only the type is compared, so a ThreeScales built for "C" is kept even if "S" would now
        /// be chosen.
        /// </summary>
        void createMainScaleView()
        {
            // The alibi memory view follows MPPisActive, while the shortcut and data views are
            // always turned on.
            viewCmd.AlibiMemoryView = ManagedFramework.EnvironmentInfo.MPPisActive;
            viewCmd.ShortcutView =
            viewCmd.DataView =
            true;

            int count = CbScale.ScaleDevice.ScaleList().Length;
            if (ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration == null) 
            {
                // With no scale configuration, a new BigWeight is built every time, even if one is
                // already shown.
                changeMainPanel(new BigWeight());
            }
            else
            {
                if (CbScale.ScaleDevice.ValidName("S"))
                {
                    // Reads the Logo value under the GDI ROTATION registry key. A traffic-light S
                    // avoids the big weight display only when the Logo string matches one fixed
                    // value exactly and Visualization is MultiScale.
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\GDI\ROTATION", false);
                    string logoPrinter = Convert.ToString(key.GetValue("Logo"));
                    key.Close();

                    // Example: a traffic-light S with Visualization "SingleScale" gives BigWeight.
                    // An Indicator S with four scales gives FourScales("S"). With S valid and a
                    // count other than 3, 4 or 5, the current panel stays.
                    if ((CbScale.ScaleDevice.GetScaleType("S") == ScaleDefinition.ScaleType.TrafficLight) && !((ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.Visualization == "MultiScale") && (logoPrinter == "BRAMETRO AFRICA")))
                    {
                        if (!(pWeightPanel is BigWeight)) changeMainPanel(new BigWeight());
                    }
                    else
                    {
                        if (count == 3)
                        {
                            if (!(pWeightPanel is ThreeScales)) changeMainPanel(new ThreeScales("S"));
                        }
                        else if (count == 4)
                        {
                            if (!(pWeightPanel is DoubleWeighing.UI.FourScales.FourScales)) changeMainPanel(new DoubleWeighing.UI.FourScales.FourScales("S"));
                        }
                        else if (count == 5)
                        {
                            if (!(pWeightPanel is DoubleWeighing.UI.FourScales.FiveScales)) changeMainPanel(new DoubleWeighing.UI.FourScales.FiveScales());
                        }
                    }
                }
                else
                {
                    // Without S, one scale or the SingleScale setting gives BigWeight, and 2 to 5
                    // scales give the matching multi-scale panel. Example: three scales with
                    // MultiScale give ThreeScales built with "C". More than five scales keep the
                    // current panel.
                    if (count <= 1 || ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.Visualization == "SingleScale")
                    {
                        if (!(pWeightPanel is BigWeight)) changeMainPanel(new BigWeight());
                    }
                    else if (count == 2)
                    {
                        if (!(pWeightPanel is TwoScales)) changeMainPanel(new TwoScales());
                    }
                    else if (count == 3)
                    {
                        if (!(pWeightPanel is ThreeScales))
                        {
                            if (CbScale.ScaleDevice.ValidName("S")) changeMainPanel(new ThreeScales("S"));
                            else changeMainPanel(new ThreeScales("C"));
                        }
                    }
                    else if (count == 4)
                    {
                        if (!(pWeightPanel is DoubleWeighing.UI.FourScales.FourScales))
                        {
                            if (CbScale.ScaleDevice.ValidName("S")) changeMainPanel(new DoubleWeighing.UI.FourScales.FourScales("S"));
                            else changeMainPanel(new DoubleWeighing.UI.FourScales.FourScales("D"));
                        }
                    }
                    else if (count == 5)
                    {
                        if (!(pWeightPanel is DoubleWeighing.UI.FourScales.FiveScales)) changeMainPanel(new DoubleWeighing.UI.FourScales.FiveScales());
                    }
                }
            }
        }

        UIPanel pWeightPanel;
        /// <summary>
        /// Removes the old panel, puts the new one in cell (0, 0) of uiGridPanelWeight above the
        /// shortcut strip in row 1, and re-points pMainViewer. Every panel passed in must implement
        /// Main.IWeightViewer, because the cast runs after the panel is already in the grid.
        /// </summary>
        void changeMainPanel(UIPanel newWeightPanel)
        {
            if (pWeightPanel != null) uiGridPanelWeight.Children.Remove(pWeightPanel);

            pWeightPanel = newWeightPanel;
            pWeightPanel.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 630, 230);
            uiGridPanelWeight.Children.Add(pWeightPanel, 0, 0);

            pMainViewer = (Main.IWeightViewer)pWeightPanel;
        }

        /// <summary>
        /// Same layout rules as the main view, applied to the EVDELIX page panels.
        /// </summary>
        void createEvdelixView()
        {
            // The chosen Evdelix panel goes to changeEvdelixPanel, which also rebuilds the result
            // viewer beneath it. As on page 0, an existing panel of the same type is kept.
            ScaleManager.Configuration.ScaleCfg cfg = ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration;
            if (cfg == null)
            {
                changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.BigWeight());
            }
            else
            {
                int count = CbScale.ScaleDevice.ScaleList().Length;
                if (CbScale.ScaleDevice.ValidName("S"))
                {
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\GDI\ROTATION", false);
                    string logoPrinter = Convert.ToString(key.GetValue("Logo"));
                    key.Close();

                    if ((CbScale.ScaleDevice.GetScaleType("S") == ScaleDefinition.ScaleType.TrafficLight) && !((cfg.Visualization == "MultiScale") && (logoPrinter == "BRAMETRO AFRICA")))
                    {
                        if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.BigWeight)) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.BigWeight());
                    }
                    else
                    {
                        if (count == 3)
                        {
                            if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.ThreeScales)) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.ThreeScales("S"));
                        }
                        else if (count == 4)
                        {
                            if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.FourScales)) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.FourScales("S"));
                        }
                        else if (count == 5)
                        {
                            if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.FiveScales)) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.FiveScales());
                        }
                    } 
                }
                else
                {
                    if (count <= 1 || cfg.Visualization == "SingleScale")
                    {
                        if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.BigWeight)) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.BigWeight());
                    }
                    else if (count == 2)
                    {
                        if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.TwoScales)) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.TwoScales());
                    }
                    else if (count == 3)
                    {
                        if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.ThreeScales))
                        {
                            if (CbScale.ScaleDevice.ValidName("S")) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.ThreeScales("S"));
                            else changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.ThreeScales("C"));
                        }
                    }
                    else if (count == 4)
                    {
                        if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.FourScales))
                        {
                            if (CbScale.ScaleDevice.ValidName("S")) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.FourScales("S"));
                            else changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.FourScales("D"));
                        }
                    }
                    else if (count == 5)
                    {
                        if (!(pEvdelixWeightPanel is DoubleWeighing.UI.Evdelix.FiveScales)) changeEvdelixPanel(new DoubleWeighing.UI.Evdelix.FiveScales());
                    }
                }
            }
        }

        /// <summary>
        /// Weight panel at the top of the EVDELIX page. createEvdelixView compares its type to
        /// decide whether to rebuild.
        /// </summary>
        UIPanel pEvdelixWeightPanel;
        /// <summary>
        /// Target of updatePanelEVDELIX and of the Init and ClearAllValue calls in tools_Closed. It
        /// is replaced each time changeEvdelixPanel runs.
        /// </summary>
        Transmissions.Components.IEvdelixViewer panelEvdelixViewer;
        /// <summary>
        /// Rebuilds the EVDELIX page. The multi-scale weight panels get the FourScales viewer and the
        /// others get the standard viewer. Both are placed 160 px down, under the weight panel,
        /// which is pinned to the top 160 px.
        /// </summary>
        void changeEvdelixPanel(UIPanel newWeightPanel)
        {
            // Clearing uiPanelEvdelix first discards both the old viewer and the old weight panel,
            // so the viewer is always recreated together with the weight panel. Form layout stays
            // suspended until both are in place.
            SuspendLayout();

            uiPanelEvdelix.Children.Clear();
            // Example: a ThreeScales, FourScales or FiveScales weight panel gets the FourScales
            // EvdelixViewer, while TwoScales and BigWeight get the standard one.
            if ((newWeightPanel is Evdelix.ThreeScales) || (newWeightPanel is Evdelix.FourScales) || (newWeightPanel is Evdelix.FiveScales))
            {
                Transmissions.Components.FourScales.EvdelixViewer panel = new Transmissions.Components.FourScales.EvdelixViewer();
                panel.SuspendLayout();
                panel.BorderThickness = 0;
                panel.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 160, 0, 0, 630, 160);
                panel.Name = "evdelixViewer";
                uiPanelEvdelix.Children.Add(panel);
                panel.Init();
                panel.ResumeLayout();

                panelEvdelixViewer = panel;
            }
            else
            {
                Transmissions.Components.EvdelixViewer panel = new Transmissions.Components.EvdelixViewer();
                panel.SuspendLayout();
                panel.BorderThickness = 0;
                panel.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 160, 0, 0, 630, 160);
                panel.Name = "evdelixViewer";
                uiPanelEvdelix.Children.Add(panel);
                panel.Init();
                panel.ResumeLayout();

                panelEvdelixViewer = panel;
            }
            pEvdelixWeightPanel = newWeightPanel;
            pEvdelixWeightPanel.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Top, 0, 0, 0, 0, 630, 160);
            uiPanelEvdelix.Children.Add(pEvdelixWeightPanel);

            // Same cast rule as changeMainPanel: checkWeightViewer and stopWeightViewer start and
            // stop this panel through Main.IWeightViewer.
            pEvdelixViewer = (Main.IWeightViewer)pEvdelixWeightPanel;

            ResumeLayout();
        }

        /// <summary>
        /// Null until the first changeEvdelixPanel runs. checkWeightViewer and stopWeightViewer
        /// call it without a null check.
        /// </summary>
        Main.IWeightViewer pEvdelixViewer;

        #endregion

        #region button 

        /// <summary>
        /// Avvia la procedura di pesata come se venisse premuto il tasto dedicato.
        /// </summary>
        public void StartWeighingOperation()
        {
            // Passes a null mouse argument. The click handler reads only the page and scale state,
            // so the same page and legal-indicator checks apply as for a real press.
            uiButtonWeighingOperation_Click(this, null);
        }

        #region event

        /// <summary>
        /// After marshalling, moves the button manager to OUT_SEL. weighingStart detaches this
        /// handler and weighingEnd reattaches it, so selections during a weighing leave the button
        /// alone.
        /// </summary>
        void outputWeighingSelected(object sender, EventArgs e)
        {
            if (InvokeRequired) { Invoke(new EventHandler(outputWeighingSelected)); return; }

            pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.OUT_SEL);
        }

        /// <summary>
        /// Input-side counterpart of outputWeighingSelected, moving the button manager to IN_SEL.
        /// </summary>
        void inputWeighingSelected(object sender, EventArgs e)
        {
            if (InvokeRequired) { Invoke(new EventHandler(inputWeighingSelected)); return; }

            pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.IN_SEL);
        }

        /// <summary>
        /// Copies Logic.Manager.Instance.OperationMessage into the report bar, overwriting text set
        /// by SetReportText or the record handlers.
        /// </summary>
        void operationMessageChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) { Invoke(new EventHandler(operationMessageChanged)); return; }
            uiReportBar.Text = Logic.Manager.Instance.OperationMessage;
        }
        #endregion
        #endregion

        #region transparent panel
        /// <summary>
        /// Adding the overlay and bringing it to the front puts it above every other child, so
        /// touches land on it instead of the buttons. Update repaints at once instead of waiting
        /// for the message loop. weighingStart and evdelixWeighingInProgress add it; weighingEnd
        /// and evdelixWeighingEnd remove it.
        /// </summary>
        void toggleHitTest(bool enableMainView)
        {
            if (enableMainView)
            {
                // remove transparent panel
                uiElementPanelControl.Children.Remove(_trPanel);
            }
            else
            {
                uiElementPanelControl.Children.Add(_trPanel);
                _trPanel.BringToFront();
            }
            this.Update();

        }
        #endregion

        #region pagepanel

        /// <summary>
        /// Starts only the viewer of the selected page and stops the other three, so only one
        /// weight display runs at a time.
        /// </summary>
        void checkWeightViewer()
        {
            // canWeigh is false only when the current scale is S, S is an Indicator and the
            // instrument is legal. Example: Current "A" gives true. Current "S" as a legal
            // Indicator gives false, so pages 1 to 3 show uiButtonSwitchView instead. Page 0
            // always shows the weighing button.
            bool canWeigh = ((ScaleManager.ScaleManager.Current != "S") ||
                                    ((ScaleManager.ScaleManager.Current == "S") && (CbScale.ScaleDevice.GetScaleType("S") != ScaleDefinition.ScaleType.Indicator)) ||
                                    (!CbScale.Info.IsLegal));

            switch (uiPagePanel.SelectedPageIndex)
            {
                case 0: // main scale
                    pMainViewer.Start();
                    littleWeightDataView.Stop();
                    littleWeightShortcut.Stop();
                    pEvdelixViewer.Stop();
                    SetWeighingButton(true);
                    break;

                case 1: // data
                    littleWeightDataView.Start();
                    pMainViewer.Stop();
                    littleWeightShortcut.Stop();
                    pEvdelixViewer.Stop();
                    SetWeighingButton(canWeigh);
                    break;

                case 2: // shortcut
                    littleWeightShortcut.Start();
                    littleWeightDataView.Stop();
                    pEvdelixViewer.Stop();
                    pMainViewer.Stop();
                    SetWeighingButton(canWeigh);
                    break;

                case 3:
                    pEvdelixViewer.Start();
                    littleWeightShortcut.Stop();
                    littleWeightDataView.Stop();
                    pMainViewer.Stop();
                    SetWeighingButton(canWeigh);
                    break;

                // Any other index leaves the viewers and buttons unchanged.
                default:
                    break;
            }
        }
        #endregion

        #region event control

        /// <summary>
        /// pMainViewer and pEvdelixViewer are only set by createMainScaleView and createEvdelixView. This
        /// must not run before onGotVisibility has built them.
        /// </summary>
        void stopWeightViewer()
        {
            pMainViewer.Stop();
            littleWeightShortcut.Stop();
            littleWeightDataView.Stop();

            pEvdelixViewer.Stop();
        }

        /// <summary>
        /// Shutdown for leaving the screen. The polling timer, the viewers, card reception and the
        /// scale-working output stop before ResetEvent detaches handlers and, with NedapEnabled,
        /// pauses the background loop. onGotVisibility reverses each step.
        /// </summary>
        void onLostVisibility()
        {
            StopRemotePhotocellToRefreshBtnWeighOpManagerState();
            stopWeightViewer();
            CardManager.Instance.StopReceive();
            IO_Manager.Output.ScaleWorking.OutputScaleWorkingManager.Stop();

            ResetEvent();
        }

        /// <summary>
        /// Startup sequence used at construction and after the tools window closes. The viewers
        /// must be built before checkWeightViewer starts them. The IO status is read after
        /// InitEvent has subscribed to IO changes, so no change between the read and the
        /// subscription is missed.
        /// </summary>
        void onGotVisibility()
        {
            InitScales();
            // update current scale label
            ScaleManager_CurrentChanged();

            // Without a configured PowerOnScale, a valid Indicator-type sum scale becomes the
            // current scale. Otherwise Current is left as it is.
            if (ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration == null || ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.PowerOnScale == null)
            {
                if (CbScale.ScaleDevice.ValidName("S") && CbScale.ScaleDevice.GetScaleType("S") == ScaleDefinition.ScaleType.Indicator)
                {
                    ScaleManager.ScaleManager.Current = "S";
                }
            }

            createMainScaleView();
            createEvdelixView();

            checkWeightViewer();
            initShortcut();

            // start card receiving
            CardManager.Instance.StartReceive();
            IO_Manager.Output.ScaleWorking.OutputScaleWorkingManager.Start();
            InitEvent();
            IOManager_StatusChanged(null, false);

            dataView.CheckItem();

            MinWeightChecker.Instance.Start();
            // Column 3 of the command grid holds uiButtonManual, so the manual button is on screen
            // only when NedapEnabled holds true.
            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.GetValueOrDefault() && DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.HasValue)
            {
                uiGridPanelCmd.Columns[3].Visible = true;
            }
            else
            {
                uiGridPanelCmd.Columns[3].Visible = false;
            }

            // The photocell timer starts last, once handlers and viewers are in place, because its
            // first tick calls IOManager_StatusChanged.
            StartRemotePhotocellToRefreshBtnWeighOpManagerState();
        }
        #endregion

        #region viewCmd

        /// <summary>
        /// Any button other than the tools folder is cast straight to a page index, so the
        /// ViewCmd.Buttons values must match the page order: 0 weight, 1 data, 2 shortcuts, 3 EVDELIX.
        /// </summary>
        void viewCmd_Clicked(Main.ViewCmd.Buttons buttonClick)
        {
            try
            {
                if (Main.ViewCmd.Buttons.TOOLS_FOLDER == buttonClick)
                {
                    // Opening Tools clears the current weighing data and runs the full
                    // onLostVisibility shutdown. tools_Closed performs the matching restart.
                    Command.Manager.Instance.ClearData.Execute(null);
                    onLostVisibility();

                    if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapDeactivationOutput)) 
                    {
                        // When a deactivation output is configured, it is driven false while Tools
                        // is open. That is the same level the background loop uses during
                        // InAttesaBadge.
                        IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapDeactivationOutput, false);
                    }

                    // Only the Closed handler links the tools window back to this form. tools is
                    // cleared there and in Dispose.
                    tools = new Tools();
                    tools.Closed += new EventHandler(tools_Closed);
                    tools.Show();
                }
                else
                {
                    uiPagePanel.SelectedPageIndex = (int)buttonClick;
                }
            }
            catch (Exception err)
            {
                Log.LogFile.ReportError(err);
            }
        }

        Tools tools;

        /// <summary>
        /// Reverses the tools branch of viewCmd_Clicked. It detaches itself, clears data, resets
        /// the EVDELIX viewer, restores the deactivation output and reruns onGotVisibility, which
        /// rebuilds any panel whose type no longer fits the scale setup.
        /// </summary>
        void tools_Closed(object sender, EventArgs e)
        {
            if (tools != null)
            {
                tools.Closed -= new EventHandler(tools_Closed);
                tools = null;
            }

            Command.Manager.Instance.ClearData.Execute(null);
            panelEvdelixViewer.Init();
            panelEvdelixViewer.ClearAllValue();

            if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapDeactivationOutput)) 
            {
                // The output level follows the per-pass rule in ThresholdThread: true for every
                // status except InAttesaBadge. Example: status BilanciaScarica gives true.
                IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapDeactivationOutput, Logic.Manager.Instance.Status != Logic.Manager.InAttesaBadge);
            }
            onGotVisibility();
        }
        #endregion

        #region button click event

        /// <summary>
        /// On pages 1 and 2, a legal Indicator-type S as the current scale blocks the weighing and
        /// shows a message instead. On page 3 the button is already hidden in that case by
        /// checkWeightViewer. The weighing runs with true and 10, and any exception is reported.
        /// </summary>
        void uiButtonWeighingOperation_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            if (uiPagePanel.SelectedPageIndex == 1 || uiPagePanel.SelectedPageIndex == 2) // DataView or Shortcuts
            {
                if (CbScale.ScaleDevice.ValidName("S") && CbScale.ScaleDevice.GetScaleType("S") == ScaleDefinition.ScaleType.Indicator && ScaleManager.ScaleManager.Current == "S" && CbScale.Info.IsLegal)
                {
                    Log.LogFile.ShowMessage(Localization.Resource.txt_OperationNotPossible);
                    return;
                }
            }

            try
            {
                Logic.Manager.Instance.ExecuteWeighing(true, 10);
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        /// <summary>
        /// Returns the view command bar to home, then re-evaluates which viewer runs and which of
        /// the two buttons is visible.
        /// </summary>
        void uiButtonSwitchView_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            viewCmd.ReturnToHome();
            checkWeightViewer();
        }

        /// <summary>
        /// Start of a weighing. It pauses photocell polling so the timer cannot re-enable the
        /// button mid-weighing, pauses the background loop when NedapEnabled holds true, detaches
        /// the selection handlers, blocks input with the overlay and moves the button manager to
        /// BEGIN. If anything fails, polling resumes at one-second intervals.
        /// </summary>
        void weighingStart(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired) Invoke(new EventHandler(weighingStart));
                else
                {
                    ChangeTimerRemotePhotocell(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                    if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.GetValueOrDefault() && DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.HasValue)
                    {
                        DoubleWeighing.Logic.Manager.Instance.StopThread = true;
                    }

                    DoubleWeighing.Logic.Manager.Instance.InputWeighingSelected -= new EventHandler(inputWeighingSelected);
                    DoubleWeighing.Logic.Manager.Instance.OutputWeighingSelected -= new EventHandler(outputWeighingSelected);
                    toggleHitTest(false);
                    pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.BEGIN);
                }
            }
            catch(Exception ex)
            {
                Log.LogFile.StoreError(ex);
                ChangeTimerRemotePhotocell(1000, 1000);
            }
        }

        /// <summary>
        /// End of a weighing, mirroring weighingStart. The inner finally removes the overlay and
        /// resumes polling even when the body fails. The outer catch covers a failure of Invoke
        /// itself.
        /// </summary>
        void weighingEnd(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired) Invoke(new EventHandler(weighingEnd));
                else
                {
                    try
                    {
                        // With NedapEnabled, the background loop resumes and, unless it was
                        // aborted, is sent to BilanciaDaScaricare. There it waits for the gross
                        // weight to fall below the threshold before a new cycle starts.
                        if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.GetValueOrDefault() && DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.HasValue)
                        {
                            DoubleWeighing.Logic.Manager.Instance.StopThread = false;
                            if (DoubleWeighing.Logic.Manager.Instance.Status != DoubleWeighing.Logic.Manager.AbortThread)
                            {
                                DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaDaScaricare;
                            }
                        }

                        pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.END);

                        // On success, the button manager moves to the next side. No current
                        // weighing, or one whose SecondWeighing is false, gives IN_SEL; a pending
                        // second weighing gives OUT_SEL. PesataRiuscita, set only with
                        // NedapEnabled, later picks the success text in the loop's
                        // BilanciaDaScaricare state.
                        if (DoubleWeighing.Logic.Manager.Instance.Error == Logic.Manager.ErrorStateEnum.NONE)
                        {
                            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.GetValueOrDefault() && DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.HasValue)
                            {
                                DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = "111111";
                                DoubleWeighing.Logic.Manager.Instance.PesataRiuscita = true;
                            }
                            System.Threading.Thread.Sleep(1000);

                            if (DoubleWeighing.Logic.Manager.Instance.CurrentWeighing == null || DoubleWeighing.Logic.Manager.Instance.CurrentWeighing.SecondWeighing == false)
                            {
                                pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.IN_SEL);
                            }
                            else
                            {
                                pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.OUT_SEL);
                            }
                        }
                        else  //Aggiunto per gestione della pesata scartata pompa luce quadro
                        {
                            // On an error, the error light is driven only when an output name is
                            // set and the duration has a positive value. The duration is
                            // multiplied by 1000, so 4 passes 4000. A null or zero duration leaves
                            // the light alone.
                            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.GetValueOrDefault() && DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled.HasValue)
                            {
                                DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = "222222";
                                if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput))
                                {
                                    if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.HasValue)
                                    {
                                        if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value > 0) 
                                        {
                                            ManagedFramework.Device.IO.IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value * 1000);
                                        }
                                    }
                                }
                            }
                            System.Threading.Thread.Sleep(1000);
                            if (DoubleWeighing.Logic.Manager.Instance.Error == 0)
                            {
                                System.Threading.Thread.Sleep(1000);
                                pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.OUT_SEL);
                            }
                            else
                            {
                                pBtnWeighOpManager.ChangeState(Main.BtnWeighOpManager.WeighingEvent.IN_SEL);
                            }
                        }

                        // Clears the operation message and reattaches the selection handlers that
                        // weighingStart removed. It then re-reads the enable input so the button
                        // reflects the state after the weighing.
                        DoubleWeighing.Logic.Manager.Instance.OperationMessage = string.Empty;
                        DoubleWeighing.Logic.Manager.Instance.InputWeighingSelected += new EventHandler(inputWeighingSelected);
                        DoubleWeighing.Logic.Manager.Instance.OutputWeighingSelected += new EventHandler(outputWeighingSelected);

                        IOManager_StatusChanged(null, false);

                    }
                    catch(Exception ex)
                    {
                        Log.LogFile.StoreError(ex);
                    }
                    finally
                    {
                        toggleHitTest(true);
                        ChangeTimerRemotePhotocell(1000, 1000);
                    }
                }
            }
            catch(Exception ex)
            {
                Log.LogFile.StoreError(ex);
                ChangeTimerRemotePhotocell(1000, 1000);
            }
        }

        /// <summary>
        /// Runs whenever the page changes, including through viewCmd_Clicked, so the viewers and
        /// the weighing button follow the visible page.
        /// </summary>
        private void uiPagePanel_SelectedPageIndexChanged(object sender, Renvaren.UIElements.SelectedIndexChangedEventArgs e)
        {
            checkWeightViewer();
        }   

        #region shortcut
        /// <summary>
        /// Reloads both the shortcut page and the four weight-page panels when the manager's list
        /// changes. Errors are logged.
        /// </summary>
        private void shortcuts_ItemListChanged(object sender, EventArgs e)
        {
            try
            {
                uiShortcuts.Init();
                updateShortcut();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }
        #endregion

        private void uiButtonZero_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DoubleWeighing.Command.Manager.Instance.ResetScaleWeight.Execute(null);
        }
        #endregion
        #region event

        /// <summary>
        /// Reached from IO events, the photocell timer, onGotVisibility and weighingEnd; the
        /// arguments only pass through Invoke. When the current scale has an enable-input
        /// configuration, the weighing button follows that input, and the txt_ErrorInputWeighing
        /// message tracks it.
        /// </summary>
        private void IOManager_StatusChanged(string ID, bool Status)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new IOManager.StatusChangedHandler(IOManager_StatusChanged), ID, Status);
                }
                else if (IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.ExistConfiguration(ScaleManager.ScaleManager.Current))
                {
                    //abilita o meno il pulsante di pesatura 
                    bool enable = IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(ScaleManager.ScaleManager.Current);
                    uiButtonWeighingOperation.Enabled = enable;
                    // Example: input off while OperationMessage holds other text replaces that
                    // text with txt_ErrorInputWeighing. When the input comes back on, that message
                    // is cleared, but any other message stays.
                    if (enable)
                    {
                        if (!string.IsNullOrEmpty(DoubleWeighing.Logic.Manager.Instance.OperationMessage) && DoubleWeighing.Logic.Manager.Instance.OperationMessage.Equals(DoubleWeighing.Localization.Resource.txt_ErrorInputWeighing))
                            DoubleWeighing.Logic.Manager.Instance.OperationMessage = string.Empty;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(DoubleWeighing.Logic.Manager.Instance.OperationMessage) || !DoubleWeighing.Logic.Manager.Instance.OperationMessage.Equals(DoubleWeighing.Localization.Resource.txt_ErrorInputWeighing))
                            DoubleWeighing.Logic.Manager.Instance.OperationMessage = DoubleWeighing.Localization.Resource.txt_ErrorInputWeighing;
                    }
                }
                else
                {
                    // With no configuration for the current scale, the button is re-enabled only
                    // while the input error message is still showing, which undoes the disable.
                    // Otherwise Enabled is not touched.
                    if (!string.IsNullOrEmpty(DoubleWeighing.Logic.Manager.Instance.OperationMessage) && DoubleWeighing.Logic.Manager.Instance.OperationMessage.Equals(DoubleWeighing.Localization.Resource.txt_ErrorInputWeighing))
                    {
                        DoubleWeighing.Logic.Manager.Instance.OperationMessage = string.Empty;
                        uiButtonWeighingOperation.Enabled = true;
                    }
                }
            }
            catch(Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        #region tara
        /// <summary>
        /// Tare actions go through TareComponent.Manager. Their buttons are enabled from the tare
        /// status in ScaleManager_CurrentChanged.
        /// </summary>
        private void uiButtonAutoTare_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            TareComponent.Manager.Instance.AutoTare();
        }

        private void uiButtonTare_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            TareComponent.Manager.Instance.SetTare();
        }
        #endregion
        #endregion

        #region controllo pesata
        /// <summary>
        /// Unattended weighing state machine. A pass is the work plus a 950 ms sleep, so the
        /// counters below count roughly seconds. Each pass reads Logic.Manager.Instance.Status, may
        /// change it, updates report text and the manual button through Invoke, then drives the
        /// deactivation output. CheckStatusBilancia and ControlloSottoSoglia also write Status, so
        /// a case can end in a status it did not set itself.
        /// </summary>
        private void ThresholdThread()
        {
            try
            {
                // Passes spent in InAttesaBadge with a valid status and gross at or above the
                // threshold. Example: with BadgeWaitingTimeout 3, passes at 0, 1 and 2 count up to
                // 3, and the fourth pass moves to BilanciaDaScaricareTimeoutBadge, about four
                // seconds in.
                int badgeWaitPasses = 0;  //Messaggio in attesa ron passo se abilitazione senza badge
                // Passes spent in AttesaPosizionamento. Example: with WaitingVehicleClimb 2,
                // passes at 0, 1 and 2 show the waiting text, and the fourth pass moves to
                // BadgeRicevuto and resets the counter.
                int climbWaitPasses = 0;  //Stato attesa pesa auto
                // Counts passes spent in status 8 while the enable input stays off. It is shared
                // by the "NO", "PDR" and "QUALETRO" branches and reset whenever one of them leaves
                // status 8.
                int vehicleWaitPasses = 0;  //Messaggio in attesa posizionamento se abilitazione con badge

                while (true)
                {
                    // While paused, each check waits five seconds, so clearing StopThread can take
                    // up to five seconds to take effect.
                    if (DoubleWeighing.Logic.Manager.Instance.StopThread)
                    {
                        System.Threading.Thread.Sleep(5000);
                        continue;
                    }

                    switch (DoubleWeighing.Logic.Manager.Instance.Status)
                    {
                        case DoubleWeighing.Logic.Manager.InAttesaBadge:  //Sopra soglia - in attesa badge
                            {
                                SetReportText(Localization.Resource.txt_ThresholdExceededWaitBadge);
                                // The manual button is enabled only in this state. Other cases
                                // that touch it disable it, while AttivaOutputErrore and
                                // AttesaPosizionamento leave it as it is.
                                CallonSetShortcutEnable(null, null);
                                // Counts only while the status is valid and gross is at or above
                                // the threshold. A drop below makes ControlloSottoSoglia set
                                // BilanciaScarica, which ends the wait; an invalid status sets
                                // AttivaOutputErrore instead.
                                if (CheckStatusBilancia() && (!ControlloSottoSoglia()))
                                {
                                    if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.BadgeWaitingTimeout <= badgeWaitPasses)
                                    {
                                        // The error light pulses only when an output name is set
                                        // and the duration has a positive value. The duration is
                                        // multiplied by 1000 before SetOutput.
                                        if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput))
                                        {
                                            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.HasValue)
                                            {
                                                if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value > 0)
                                                {
                                                    ManagedFramework.Device.IO.IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value * 1000);
                                                }
                                            }
                                        }
                                        DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaDaScaricareTimeoutBadge;
                                        badgeWaitPasses = 0;
                                    }
                                    else
                                    {
                                        badgeWaitPasses += 1;
                                    }
                                }
                                break;
                            }
                        case DoubleWeighing.Logic.Manager.BilanciaDaScaricare:  //Sopra soglia - RON
                            {
                                CallonResetShortcutEnable(null, null);
                                // PesataRiuscita is set true by weighingEnd after a successful
                                // weighing with NedapEnabled, and it picks the success text here.
                                // BilanciaScarica clears it again.
                                if (DoubleWeighing.Logic.Manager.Instance.PesataRiuscita)
                                {
                                    SetReportText(Localization.Resource.txt_WeighinOKDescend);
                                }
                                else
                                {
                                    SetReportText(Localization.Resource.txt_DescendOrWeighManually);
                                }
                                // This state only waits. With a valid status, gross below the
                                // threshold lets ControlloSottoSoglia move to BilanciaScarica; an
                                // invalid status moves to AttivaOutputErrore.
                                if (CheckStatusBilancia())
                                {
                                    ControlloSottoSoglia();
                                }
                                break;
                            }
                        case DoubleWeighing.Logic.Manager.BilanciaDaScaricareTimeoutBadge:  //In allarme
                            {
                                SetReportText(Localization.Resource.txt_NoBadgeWeighManually);
                                CallonResetShortcutEnable(null, null);
                                // The display string is passed on unchanged. Status 10 and the
                                // "NO", "PDR" and "QUALETRO" timeouts in status 8 send the same value.
                                DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = "333333";
                                // Leaves the timeout state the same way as BilanciaDaScaricare,
                                // once gross falls below the threshold.
                                if (CheckStatusBilancia())
                                {
                                    ControlloSottoSoglia();
                                }
                                break;
                            }
                        case DoubleWeighing.Logic.Manager.BilanciaScarica:  //Cabina/veicolo
                            {
                                SetReportText(string.Empty);
                                CallonResetShortcutEnable(null, null);
                                DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = string.Empty;
                                DoubleWeighing.Logic.Manager.Instance.PesataRiuscita = false;
                                if (CheckStatusBilancia())
                                {
                                    // With SpecialAutoZero on, a reading flagged UnderWeight and
                                    // not MinWeight is zeroed on the current scale before the
                                    // threshold test. This repeats on every pass that holds that
                                    // condition.
                                    if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.SpecialAutoZero.GetValueOrDefault() &&
                                        CbScale.ScaleDevice.GetStatus(ScaleManager.ScaleManager.Current).UnderWeight && !CbScale.ScaleDevice.GetStatus(ScaleManager.ScaleManager.Current).MinWeight)
                                    {
                                        CbScale.ScaleDevice.Zero(ScaleManager.ScaleManager.Current);
                                    }
                                    // Gross at or above the threshold starts a new cycle in
                                    // InAttesaBadge with the badge counter back at zero.
                                    if (!ControlloSottoSoglia())
                                    {
                                        DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.InAttesaBadge;
                                        badgeWaitPasses = 0;

                                    }
                                }

                                break;
                            }
                        // Transient state set by CheckStatusBilancia. It pulses the error light
                        // under the same rule as the badge timeout and moves to ErroreBilancia, so
                        // the light pulses once per fault.
                        case DoubleWeighing.Logic.Manager.AttivaOutputErrore:  //Stato bilancia non valido
                            {
                                if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput))
                                {
                                    if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.HasValue)
                                    {
                                        if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value > 0)
                                        {
                                            ManagedFramework.Device.IO.IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value * 1000);
                                        }
                                    }
                                }
                                DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.ErroreBilancia;
                                break;
                            }

                        case DoubleWeighing.Logic.Manager.ErroreBilancia:  //Peso non valido
                            {
                                SetReportText(Localization.Resource.txt_InvalidWeight);
                                CallonResetShortcutEnable(null, null);
                                DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = "333333";
                                // Reassigning ErroreBilancia after a failed CheckStatusBilancia
                                // overrides the AttivaOutputErrore it just wrote, so the light
                                // does not pulse again on every pass. Once the status is valid,
                                // gross at or above the threshold goes to BilanciaDaScaricare and
                                // gross below goes to BilanciaScarica.
                                if (!CheckStatusBilancia())
                                {
                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.ErroreBilancia;
                                }
                                else if (!ControlloSottoSoglia())
                                {
                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaDaScaricare;
                                    DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = string.Empty;
                                }
                                else
                                {
                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaScarica;
                                    DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = string.Empty;
                                }
                                break;
                            }
                        case DoubleWeighing.Logic.Manager.AttesaPosizionamento:  //Sosta su pesa
                            {
                                // No scale status or threshold check is made while waiting in this
                                // state.
                                if (climbWaitPasses <= DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.WaitingVehicleClimb)
                                {
                                    SetReportText(Localization.Resource.txt_BadgeOKWaitingForClimb);
                                    climbWaitPasses = climbWaitPasses + 1;
                                }
                                else
                                {
                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BadgeRicevuto;
                                    climbWaitPasses = 0;
                                }
                                break;
                            }
                        // The weighing request stage. The ManualWeighing setting selects how the
                        // weighing is started: "NO" waits for the enable input, "YES" only asks
                        // the operator, "PDR" and "QUALETRO" need a current record plus the enable
                        // input, and any other value weighs straight away.
                        case DoubleWeighing.Logic.Manager.BadgeRicevuto:  //In allarme nr. richiesta
                            {
                                CallonResetShortcutEnable(null, null);

                                switch (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ManualWeighing)
                                {
                                    case "NO":  //Solo badge
                                        {
                                            // With the enable input on, the next pass runs the
                                            // automatic weighing in Pesata. With it off,
                                            // AdditionalWaitingForVehicle limits the wait.
                                            // Example: a value of 1 allows waiting passes at 0 and
                                            // 1, and the third pass pulses the error light and
                                            // goes to BilanciaDaScaricare.
                                            if (IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(ScaleManager.ScaleManager.Current))
                                            {
                                                DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = string.Empty;
                                                DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.Pesata;
                                                vehicleWaitPasses = 0;
                                            }
                                            else
                                            {
                                                if (vehicleWaitPasses <= DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.AdditionalWaitingForVehicle)
                                                {
                                                    SetReportText(Localization.Resource.txt_WaitingForPositioning);
                                                    vehicleWaitPasses = vehicleWaitPasses + 1;
                                                }
                                                else
                                                {
                                                    // Same error-light rule as the badge timeout.
                                                    if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput))
                                                    {
                                                        if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.HasValue)
                                                        {
                                                            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value > 0)
                                                            {
                                                                ManagedFramework.Device.IO.IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value * 1000);
                                                            }
                                                        }
                                                    }
                                                    DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = "333333";
                                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaDaScaricare;
                                                    vehicleWaitPasses = 0;
                                                }
                                            }
                                            break;
                                        }
                                    // YES never leaves this state on its own. Only the threshold
                                    // checks after the switch, or another writer of Status, move
                                    // it on.
                                    case "YES":  //Solo manuale   
                                        {
                                            SetReportText(Localization.Resource.txt_ManualWeighingOnly);
                                            break;
                                        }
                                    case "PDR":  //PDR
                                        {
                                            // Without a current PDR record, the operator is told
                                            // to weigh manually and the state is kept, without
                                            // counting vehicle passes.
                                            if (DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Current == null)  //NESSUN PDR SELEZIONATO
                                            {
                                                SetReportText(Localization.Resource.txt_WeighManually);
                                            }
                                            else  //PDR SELEZIONATO 
                                            {
                                                if (IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(ScaleManager.ScaleManager.Current))
                                                {
                                                    DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = string.Empty;
                                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.Pesata;
                                                    vehicleWaitPasses = 0;
                                                }
                                                else
                                                {
                                                    if (vehicleWaitPasses <= DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.AdditionalWaitingForVehicle)
                                                    {
                                                        SetReportText(Localization.Resource.txt_WaitingForPositioning);
                                                        vehicleWaitPasses = vehicleWaitPasses + 1;
                                                    }
                                                    else
                                                    {
                                                        if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput))
                                                        {
                                                            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.HasValue)
                                                            {
                                                                if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value > 0) 
                                                                {
                                                                    ManagedFramework.Device.IO.IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value * 1000);
                                                                }
                                                            }
                                                        }
                                                        DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = "333333";
                                                        DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaDaScaricare;
                                                        vehicleWaitPasses = 0;
                                                    }
                                                }
                                            }
                                            break;
                                        }                        
                                    case "QUALETRO":  //QUALETRO
                                        {
                                            // Same rule as the PDR branch, applied to the current
                                            // QUALETRO record.
                                            if (DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Current == null)  //NESSUN QUALETRO SELEZIONATO
                                            {
                                                SetReportText(Localization.Resource.txt_WeighManually);
                                            }
                                            else   //QUALETRO SELEZIONATO 
                                            {
                                                if (IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(ScaleManager.ScaleManager.Current))
                                                {
                                                    DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = string.Empty;
                                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.Pesata;
                                                    vehicleWaitPasses = 0;
                                                }
                                                else
                                                {
                                                    if (vehicleWaitPasses <= DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.AdditionalWaitingForVehicle)
                                                    {
                                                        SetReportText(Localization.Resource.txt_WaitingForPositioning);
                                                        vehicleWaitPasses = vehicleWaitPasses + 1;
                                                    }
                                                    else
                                                    {
                                                        if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput))
                                                        {
                                                            if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.HasValue)
                                                            {
                                                                if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value > 0) 
                                                                {
                                                                    ManagedFramework.Device.IO.IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutput, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.ErrorLightOutputDuration.Value * 1000);
                                                                }
                                                            }
                                                        }
                                                        DoubleWeighing.Logic.Manager.Instance.MessaggioVisualizzatore = "333333";
                                                        DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaDaScaricare;
                                                        vehicleWaitPasses = 0;
                                                    }
                                                }
                                            }
                                            break;
                                        }                        
                                    default:
                                        {
                                            // Any other ManualWeighing value, including null,
                                            // weighs at once with false and 10. This repeats on
                                            // every pass while the status stays BadgeRicevuto.
                                            DoubleWeighing.Logic.Manager.Instance.ExecuteWeighing(false, 10);
                                            break;
                                        }
                                }
                                // Runs after every branch. A drop below the threshold replaces the
                                // chosen status with BilanciaScarica, and an invalid scale status
                                // replaces it with AttivaOutputErrore.
                                if (CheckStatusBilancia())
                                {
                                    ControlloSottoSoglia();
                                }
                                if (DoubleWeighing.Logic.Manager.Instance.Status != DoubleWeighing.Logic.Manager.BadgeRicevuto) vehicleWaitPasses = 0;
                                break;
                            }
                        case DoubleWeighing.Logic.Manager.Pesata:  //Pesatura in corso --> AUTO su pesa
                            {
                                CallonResetShortcutEnable(null, null);
                                if (DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.BypassTicketForAutomaticWeighing != null)
                                {
                                    // When BypassTicketForAutomaticWeighing is set, its negation
                                    // goes in as the first argument. StableWeightTimeout goes in
                                    // seconds, as the scale's wait for stability takes it. If
                                    // StableWeightTimeout has no value, .Value throws, which ends
                                    // this thread.
                                    DoubleWeighing.Logic.Manager.Instance.ExecuteWeighing(!DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.BypassTicketForAutomaticWeighing.Value, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.StableWeightTimeout.Value);
                                }
                                else
                                {
                                    DoubleWeighing.Logic.Manager.Instance.ExecuteWeighing(true, DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.StableWeightTimeout.Value);
                                }
                                break;
                            }
                        // Set by uiButtonManual_Click. The loop stops steering until gross falls
                        // below the threshold, then returns to BilanciaScarica.
                        case DoubleWeighing.Logic.Manager.Suspend:  //Pesa manuale
                            {
                                CallonResetShortcutEnable(null, null);
                                SetReportText(string.Empty);
                                if (CheckStatusBilancia() && (ControlloSottoSoglia()))
                                {
                                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaScarica;
                                }
                                break;
                            }
                        // AbortThread and any unknown status re-derive the state through
                        // CheckCondizioniIniziali on each pass. An unreadable threshold or scale
                        // therefore keeps the loop here, retrying about once a second.
                        case DoubleWeighing.Logic.Manager.AbortThread:
                        default:
                            {
                                SetReportText(string.Empty);
                                CallonResetShortcutEnable(null, null);
                                CheckCondizioniIniziali();
                            }
                            break;
                    }
                    // Runs after every case. The deactivation output is true for every status
                    // except InAttesaBadge, and it is written on each pass even when unchanged.
                    if (!string.IsNullOrEmpty(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapDeactivationOutput)) 
                    {
                        ManagedFramework.Device.IO.IOManager.SetOutput(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapDeactivationOutput, DoubleWeighing.Logic.Manager.Instance.Status != DoubleWeighing.Logic.Manager.InAttesaBadge);
                    }
                    System.Threading.Thread.Sleep(950);
                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the while loop, so after logging the thread ends and the
                // state machine is no longer driven.
                Log.LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// Seeds the state machine from the scale. It sets AbortThread first and keeps it when the
        /// current scale is missing or invalid or the threshold is zero or negative; an invalid
        /// status leaves AttivaOutputErrore. Example: threshold "500" with gross 620 gives
        /// BilanciaDaScaricare, and gross 120 gives BilanciaScarica. A threshold that cannot be
        /// parsed is logged and leaves AbortThread.
        /// </summary>
        private void CheckCondizioniIniziali()
        {
            try
            {
                // setto lo stato iniziale del nedaptec
                DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.AbortThread;
                if (ScaleManager.ScaleManager.Current == null || !ScaleManager.ScaleManager.CurrentIsValid)
                {
                    return;
                }
                // float.Parse follows the current culture's number format, so the stored threshold
                // must use that culture's decimal separator.
                float soglia = float.Parse(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.WeighingThreshold);
                if (soglia <= (float)0)
                {
                    return;
                }
                if (!CheckStatusBilancia())
                {
                    return;
                }
                if (CbScale.ScaleDevice.GetGross(ScaleManager.ScaleManager.Current).fValue >= soglia)
                {
                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaDaScaricare;
                }
                else
                {
                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaScarica;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.AbortThread;
            }
        }

        /// <summary>
        /// Returns false and sets AttivaOutputErrore when the current scale reports OverWeight or
        /// InvalidWeight. Callers rely on that side effect to send the loop into the error states.
        /// </summary>
        private bool CheckStatusBilancia()
        {
            ScaleDefinition.IScaleStatus scaleStatus = CbScale.ScaleDevice.GetStatus(ScaleManager.ScaleManager.Current);
            if (scaleStatus.OverWeight || scaleStatus.InvalidWeight)
            {
                DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.AttivaOutputErrore;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disables uiButtonManual. It is called from the background thread, and Invoke blocks the
        /// loop until the UI thread has run it.
        /// </summary>
        private void CallonResetShortcutEnable(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(CallonResetShortcutEnable));
                return;
            }

            uiButtonManual.Enabled = false;
        }

        /// <summary>
        /// Enables uiButtonManual. It is reached only from the InAttesaBadge case.
        /// </summary>
        private void CallonSetShortcutEnable(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(CallonSetShortcutEnable));
                return;
            }

            uiButtonManual.Enabled = true;
        }

        /// <summary>
        /// Synchronous like the other marshalling helpers, so each pass waits until the report bar
        /// is updated.
        /// </summary>
        private void SetReportText(string txt)
        {
            if (InvokeRequired)
            {
                Invoke(new SetReportDelegate(SetReportText), txt);
                return;
            }

            uiReportBar.Text = txt;
        }

        /// <summary>
        /// Besides returning the result, gross below the threshold sets BilanciaScarica directly.
        /// Example: with threshold "500", gross 499.5 returns true and sets the status, while gross
        /// 500 returns false. A parse or scale-read failure is logged and returns false, which
        /// callers treat as still at or above the threshold.
        /// </summary>
        private bool ControlloSottoSoglia()  //Restituisce TRUE se il valore LORDO è INFERIORE alla soglia
        {
            try
            {
                float soglia = float.Parse(DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.WeighingThreshold);
                if (CbScale.ScaleDevice.GetGross(ScaleManager.ScaleManager.Current).fValue < soglia)  //VALORE LORDO INFERIORE ALLA SOGLIA
                {
                    DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.BilanciaScarica;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Puts the loop in Suspend, where it waits for gross to fall below the threshold. The
        /// button is enabled only during InAttesaBadge and is visible only when NedapEnabled holds
        /// true.
        /// </summary>
        private void uiButtonManual_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DoubleWeighing.Logic.Manager.Instance.Status = DoubleWeighing.Logic.Manager.Suspend;
        }

        /// <summary>
        /// Exactly one of the two buttons sharing grid cell (4, 0) is visible at a time.
        /// </summary>
        void SetWeighingButton(bool visible)
        {
            uiButtonWeighingOperation.Visible = visible;
            uiButtonSwitchView.Visible = !visible;
        }

        /// <summary>
        /// Detaches the tools window handler and, through ResetEvent, the manager subscriptions, so
        /// the singleton managers no longer call into the disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (tools != null)
            {
                tools.Closed -= new EventHandler(tools_Closed);
                tools = null;
            }

            ResetEvent();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        /// <summary>
        /// The page order set in InitializeComponent is weight, data, shortcuts, EVDELIX. It
        /// matches indices 0 to 3 in checkWeightViewer and the ViewCmd button cast.
        /// </summary>
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private Renvaren.UIElements.UIPanel uiPanelWeight;
        private Renvaren.UIElements.UIPanel uiPanelData;
        private Renvaren.UIElements.UIPanel uiPanelShortcuts;
        private Renvaren.UIElements.UIPanel uiPanelEvdelix;
        private DataView dataView;
        private LittleWeight littleWeightShortcut;
        private LittleWeight littleWeightDataView;
        private DoubleWeighing.UI.Main.ViewCmd viewCmd;
        private Renvaren.Controls.ImageListEx imageListExWeighingOp;
        private Shortcuts.UIShortcuts uiShortcuts;
        /// <summary>
        /// Command strip: columns 0 to 3 hold the zero, auto tare, tare and manual buttons at 80 px
        /// each, and column 4 fills the rest with the weighing and switch-view buttons stacked in
        /// one cell.
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanelCmd;
        private AccessLvl.AdvUIButton uiButtonWeighingOperation;
        private AccessLvl.AdvUIButton uiButtonSwitchView;
        private AccessLvl.AdvUIButton uiButtonZero;
        private AccessLvl.ReportBar uiReportBar;
        private AccessLvl.AdvUIButton uiButtonAutoTare;
        private AccessLvl.AdvUIButton uiButtonTare;
        private Renvaren.UIElements.UIGridPanel uiGridPanelWeight;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridScale;
        private Renvaren.UIElements.UIPanel uiPanelShortcut0;
        private Renvaren.UIElements.UIPanel uiPanelShortcut1;
        private Renvaren.UIElements.UIPanel uiPanelShortcut2;
        private Renvaren.UIElements.UIPanel uiPanelShortcut3;
        private AccessLvl.AdvUIButton uiButtonManual;

        /// <summary>
        /// Designer layout on a fixed 640x480 client. The page panel sits between the report bar at
        /// the top and the command strip and viewCmd at the bottom. uiButtonSwitchView starts
        /// hidden so the weighing button shows first. The weight page grid has a filling row 0 for
        /// the weight panel and an 85 px row 1 for the four shortcut panels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneScale));
            this.uiElementPanelControl = new AdvUIElementPanelControl();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiPanelWeight = new Renvaren.UIElements.UIPanel();
            this.uiGridPanelWeight = new Renvaren.UIElements.UIGridPanel();
            this.uiUniformGridScale = new Renvaren.UIElements.UIUniformGrid();
            this.uiPanelShortcut0 = new Renvaren.UIElements.UIPanel();
            this.uiPanelShortcut1 = new Renvaren.UIElements.UIPanel();
            this.uiPanelShortcut2 = new Renvaren.UIElements.UIPanel();
            this.uiPanelShortcut3 = new Renvaren.UIElements.UIPanel();
            this.uiPanelData = new Renvaren.UIElements.UIPanel();
            this.dataView = new DataView();
            this.littleWeightDataView = new LittleWeight();
            this.uiPanelShortcuts = new Renvaren.UIElements.UIPanel();
            this.littleWeightShortcut = new LittleWeight();
            this.uiShortcuts = new Shortcuts.UIShortcuts();
            this.uiPanelEvdelix = new Renvaren.UIElements.UIPanel();
            this.viewCmd = new DoubleWeighing.UI.Main.ViewCmd();
            this.uiGridPanelCmd = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonWeighingOperation = new AccessLvl.AdvUIButton();
            this.uiButtonSwitchView = new AccessLvl.AdvUIButton();
            this.imageListExWeighingOp = new Renvaren.Controls.ImageListEx();
            this.uiButtonZero = new AccessLvl.AdvUIButton();
            this.uiButtonAutoTare = new AccessLvl.AdvUIButton();
            this.uiButtonTare = new AccessLvl.AdvUIButton();
            this.uiButtonManual = new AccessLvl.AdvUIButton();
            this.uiReportBar = new AccessLvl.ReportBar();
            this.uiElementPanelControl.SuspendElementLayout();
            this.dataView.SuspendLayout();
            this.littleWeightDataView.SuspendLayout();
            this.littleWeightShortcut.SuspendLayout();
            this.uiShortcuts.SuspendLayout();
            this.viewCmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageListExWeighingOp)).BeginInit();
            this.uiReportBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiPagePanel);
            this.uiElementPanelControl.Children.Add(this.viewCmd);
            this.uiElementPanelControl.Children.Add(this.uiGridPanelCmd);
            this.uiElementPanelControl.Children.Add(this.uiReportBar);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            this.uiElementPanelControl.TabIndex = 26;
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.uiPanelWeight);
            this.uiPagePanel.Children.Add(this.uiPanelData);
            this.uiPagePanel.Children.Add(this.uiPanelShortcuts);
            this.uiPagePanel.Children.Add(this.uiPanelEvdelix);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 7, 42, 7, 135, 626, 303);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel.TabIndex = 11;
            this.uiPagePanel.SelectedPageIndexChanged += new Renvaren.UIElements.SelectedIndexChangedEventHandler(this.uiPagePanel_SelectedPageIndexChanged);
            // 
            // uiPanelWeight
            // 
            this.uiPanelWeight.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.uiPanelWeight.Children.Add(this.uiGridPanelWeight);
            this.uiPanelWeight.EnableScroll = false;
            this.uiPanelWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 626, 303);
            this.uiPanelWeight.Name = "uiPanelWeight";
            // 
            // uiGridPanelWeight
            // 
            this.uiGridPanelWeight.Children.Add(this.uiUniformGridScale, 0, 1);
            this.uiGridPanelWeight.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 626, 303);
            this.uiGridPanelWeight.Name = "uiGridPanelWeight";
            this.uiGridPanelWeight.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelWeight.Rows.Add(new Renvaren.UIElements.GridLinePosition(85D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiUniformGridScale
            // 
            this.uiUniformGridScale.Children.Add(this.uiPanelShortcut0);
            this.uiUniformGridScale.Children.Add(this.uiPanelShortcut1);
            this.uiUniformGridScale.Children.Add(this.uiPanelShortcut2);
            this.uiUniformGridScale.Children.Add(this.uiPanelShortcut3);
            this.uiUniformGridScale.Columns = 4;
            this.uiUniformGridScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 626, 72);
            this.uiUniformGridScale.Margin = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridScale.Name = "uiUniformGridScale";
            this.uiUniformGridScale.Rows = 1;
            this.uiUniformGridScale.TabIndex = 5;
            // 
            // uiPanelShortcut0
            // 
            this.uiPanelShortcut0.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 156, 72);
            this.uiPanelShortcut0.Name = "uiPanelShortcut0";
            this.uiPanelShortcut0.TabIndex = 3;
            // 
            // uiPanelShortcut1
            // 
            this.uiPanelShortcut1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 156, 72);
            this.uiPanelShortcut1.Name = "uiPanelShortcut1";
            this.uiPanelShortcut1.TabIndex = 3;
            // 
            // uiPanelShortcut2
            // 
            this.uiPanelShortcut2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 156, 72);
            this.uiPanelShortcut2.Name = "uiPanelShortcut2";
            this.uiPanelShortcut2.TabIndex = 3;
            // 
            // uiPanelShortcut3
            // 
            this.uiPanelShortcut3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 156, 72);
            this.uiPanelShortcut3.Name = "uiPanelShortcut3";
            this.uiPanelShortcut3.TabIndex = 3;
            // 
            // uiPanelData
            // 
            this.uiPanelData.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
            this.uiPanelData.Children.Add(this.dataView);
            this.uiPanelData.Children.Add(this.littleWeightDataView);
            this.uiPanelData.EnableScroll = false;
            this.uiPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 626, 303);
            this.uiPanelData.Name = "uiPanelData";
            this.uiPanelData.TabIndex = 2;
            // 
            // dataView
            // 
            this.dataView.BorderColor = System.Drawing.Color.White;
            this.dataView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 72, 0, 0, 626, 231);
            this.dataView.Name = "dataView";
            this.dataView.TabIndex = 3;
            // 
            // littleWeightDataView
            // 
            this.littleWeightDataView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 626, 70);
            this.littleWeightDataView.Name = "littleWeightDataView";
            this.littleWeightDataView.TabIndex = 4;
            // 
            // uiPanelShortcuts
            // 
            this.uiPanelShortcuts.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.uiPanelShortcuts.Children.Add(this.littleWeightShortcut);
            this.uiPanelShortcuts.Children.Add(this.uiShortcuts);
            this.uiPanelShortcuts.EnableScroll = false;
            this.uiPanelShortcuts.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 626, 303);
            this.uiPanelShortcuts.Name = "uiPanelShortcuts";
            this.uiPanelShortcuts.TabIndex = 3;
            // 
            // littleWeightShortcut
            // 
            this.littleWeightShortcut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 626, 70);
            this.littleWeightShortcut.Name = "littleWeightShortcut";
            this.littleWeightShortcut.TabIndex = 2;
            // 
            // uiShortcuts
            // 
            this.uiShortcuts.BorderColor = System.Drawing.Color.White;
            this.uiShortcuts.Columns = 4;
            this.uiShortcuts.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 72, 0, 0, 626, 231);
            this.uiShortcuts.Name = "uiShortcuts";
            this.uiShortcuts.Rows = 2;
            this.uiShortcuts.TabIndex = 3;
            // 
            // uiPanelEvdelix
            // 
            this.uiPanelEvdelix.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.uiPanelEvdelix.EnableScroll = false;
            this.uiPanelEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 626, 303);
            this.uiPanelEvdelix.Name = "uiPanelEvdelix";
            this.uiPanelEvdelix.TabIndex = 2;
            // 
            // viewCmd
            // 
            this.viewCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 80);
            this.viewCmd.Name = "viewCmd";
            this.viewCmd.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 2);
            this.viewCmd.TabIndex = 12;
            // 
            // uiGridPanelCmd
            // 
            this.uiGridPanelCmd.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanelCmd.Children.Add(this.uiButtonWeighingOperation, 4, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonSwitchView, 4, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonZero, 0, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonAutoTare, 1, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonTare, 2, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonManual, 3, 0);
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Bottom, 4, 0, 4, 80, 632, 52);
            this.uiGridPanelCmd.Name = "uiGridPanelCmd";
            this.uiGridPanelCmd.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCmd.TabIndex = 13;
            // 
            // uiButtonWeighingOperation
            // 
            this.uiButtonWeighingOperation.DisableSmartImageCaching = true;
            this.uiButtonWeighingOperation.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiButtonWeighingOperation.ForceCapsLockText = true;
            this.uiButtonWeighingOperation.ForceColoredBackground = true;
            this.uiButtonWeighingOperation.ImageList = this.imageListExWeighingOp;
            this.uiButtonWeighingOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 384, 42);
            this.uiButtonWeighingOperation.Name = "uiButtonWeighingOperation";
            this.uiButtonWeighingOperation.TabIndex = 1;
            this.uiButtonWeighingOperation.Text = "INPUT WEIGHING OPERATION";
            this.uiButtonWeighingOperation.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            this.uiButtonWeighingOperation.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonWeighingOperation_Click);
            // 
            // uiButtonSwitchView
            // 
            this.uiButtonSwitchView.DisableSmartImageCaching = true;
            this.uiButtonSwitchView.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiButtonSwitchView.ForceCapsLockText = true;
            this.uiButtonSwitchView.ForceColoredBackground = true;
            this.uiButtonSwitchView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 384, 42);
            this.uiButtonSwitchView.Name = "uiButtonSwitchView";
            this.uiButtonSwitchView.SmartImage = DoubleWeighing.Localization.Resource.Home;
            this.uiButtonSwitchView.TabIndex = 1;
            this.uiButtonSwitchView.Text = "INPUT WEIGHING OPERATION";
            this.uiButtonSwitchView.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            this.uiButtonSwitchView.Visible = false;
            this.uiButtonSwitchView.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSwitchView_Click);
            // 
            // imageListExWeighingOp
            // 
            this.imageListExWeighingOp.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.imageListExWeighingOp.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListExWeighingOp.Images"))));
            this.imageListExWeighingOp.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListExWeighingOp.Images1"))));
            this.imageListExWeighingOp.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListExWeighingOp.Images2"))));
            this.imageListExWeighingOp.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListExWeighingOp.Images3"))));
            this.imageListExWeighingOp.ImageSize = new System.Drawing.Size(48, 48);
            // 
            // uiButtonZero
            // 
            this.uiButtonZero.DisableSmartImageCaching = true;
            this.uiButtonZero.Accent = true;
            this.uiButtonZero.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiButtonZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 74, 42);
            this.uiButtonZero.Name = "uiButtonZero";
            this.uiButtonZero.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonZero.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonZero.SmartImage")));
            this.uiButtonZero.TabIndex = 1;
            this.uiButtonZero.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonZero_Click);
            // 
            // uiButtonAutoTare
            // 
            this.uiButtonAutoTare.DisableSmartImageCaching = true;
            this.uiButtonAutoTare.Accent = true;
            this.uiButtonAutoTare.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiButtonAutoTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 74, 42);
            this.uiButtonAutoTare.Name = "uiButtonAutoTare";
            this.uiButtonAutoTare.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonAutoTare.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAutoTare.SmartImage")));
            this.uiButtonAutoTare.TabIndex = 1;
            this.uiButtonAutoTare.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAutoTare_Click);
            // 
            // uiButtonTare
            // 
            this.uiButtonTare.DisableSmartImageCaching = true;
            this.uiButtonTare.Accent = true;
            this.uiButtonTare.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiButtonTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 74, 42);
            this.uiButtonTare.Name = "uiButtonTare";
            this.uiButtonTare.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonTare.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTare.SmartImage")));
            this.uiButtonTare.TabIndex = 1;
            this.uiButtonTare.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTare_Click);
            // 
            // uiButtonManual
            // 
            this.uiButtonManual.DisableSmartImageCaching = true;
            this.uiButtonManual.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiButtonManual.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 74, 42);
            this.uiButtonManual.Name = "uiButtonManual";
            this.uiButtonManual.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonManual.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonManual.SmartImage")));
            this.uiButtonManual.ForceColoredBackground = true;
            this.uiButtonManual.TabIndex = 1;
            this.uiButtonManual.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonManual_Click);
            // 
            // uiReportBar
            // 
            this.uiReportBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 448, 640, 35);
            this.uiReportBar.Name = "uiReportBar";
            this.uiReportBar.TabIndex = 14;
            // 
            // OneScale
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OneScale";
            this.Text = "DoubleWeighing";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.dataView.ResumeLayout();
            this.littleWeightDataView.ResumeLayout();
            this.littleWeightShortcut.ResumeLayout();
            this.uiShortcuts.ResumeLayout();
            this.viewCmd.ResumeLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageListExWeighingOp)).EndInit();
            this.uiReportBar.ResumeLayout();
            this.ResumeLayout(false);

        }
    }
}
