/*
 * Exposes the plugin's shortcuts and its configuration menu. ShortcutManager implements IShortcut:
 * ShortcutsList publishes the shortcut names, and Create turns one of those names into a new
 * shortcut object, returning null for any other name. ConfigForm is a maximized, borderless menu
 * whose buttons open the application, system, card, PDF-network printer, transmission, printed
 * data string, analog output and DB sync settings. Its DB sync button follows the offline state of
 * DBManager's base connection through two event subscriptions made in the constructor and removed
 * when the close button is pressed.
 */
using System;
using System.Collections.Generic;

using ManagedFramework;
using ManagedFramework.Plugin;
using Log;
using Shortcuts;
using DoubleWeighingCatalogue.ADR.Shortcut;
using DoubleWeighingCatalogue.CardEncoding.Configuration;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using DoubleWeighingCatalogue.PDR.Shortcut;
using DoubleWeighingCatalogue.PW.Shortcut;
using DoubleWeighingCatalogue.QUALETRO.Shortcut;
using DoubleWeighingCatalogue.Total.Customer;
using DoubleWeighingCatalogue.Total.General;
using DoubleWeighingCatalogue.Total.Partial;
using DoubleWeighingCatalogue.Total.PDR;
using DoubleWeighingCatalogue.Total.Plate;
using DoubleWeighingCatalogue.Total.Product;
using DoubleWeighingCatalogue.Total.QUALETRO;
using Catalogue.Coefficient.Shortcut;
using Catalogue.Customer.Shortcut;
using Catalogue.Field.Shortcut;
using Catalogue.Plate.Shortcut;
using Catalogue.Product.Shortcut;
using PrintedDataString.Configuration;
using DBLib;
using TransmissionManager.Configuration;

#region PluginCore
namespace DoubleWeighing
{
	#region Manager
	/// <summary>
	/// Maps shortcut names to shortcut instances; it holds no state beyond the fixed name list.
	/// </summary>
	internal class ShortcutManager : IShortcut
	{
		/// <summary>
		/// Returns the field's own array, not a copy, so a caller that writes into its elements
		/// changes the list every later caller sees.
		/// </summary>
		public String[] ShortcutsList
		{
			get
			{
				return pShortcutsList;
			}
		}

		/// <summary>
		/// Matches name exactly and case-sensitively against the switch cases and builds a new
		/// object on every call, passing name and designTime through unchanged. For example,
		/// Create("Zero", false) yields a new ScaleManager.Shortcut.Zero, while "zero" or any
		/// unlisted name falls through to return null.
		/// </summary>
		public Shortcuts.Shortcut Create(String name, bool designTime)
		{
		   switch(name)
		   {
			  case "ProgressiveNumber" :
				 return new ProgrNShortcut(name, designTime);
			  case "ClearData" :
				 return new ClrDataShortcut(name, designTime);
			  case "SetOccasionalData" :
				 return new SetDataShortcut(name, designTime);
			  case "SelectWorker" :
				 return new SelWorkerShortcut(name, designTime);
			  case "Reprint" :
				 return new ReprintShortcut(name, designTime);
			  case "ResetErrorOutput" :
				 return new ResetErrOutShortcut(name, designTime);
			  case "WeighingList" :
				 // Fully qualified because the unqualified WeighingShortcut used for "Weighing"
				 // below resolves to another type: this namespace is not among the using
				 // directives.
				 return new DoubleWeighingCatalogue.Weighing.Shortcut.WeighingShortcut(name, designTime);
			  case "ADRFastSelection" :
				 return new ADRShortcut(name, designTime);
			  case "CoeffRecallCode" :
				 return new CoeffRecallCodeShortcut(name, designTime);
			  case "CustomerRecallCode" :
				 return new CustomerRecallCodeShortcut(name, designTime);
			  case "PDRFastSelection" :
				 return new PDRShortcut(name, designTime);
			  case "PlateRecallCode" :
				 return new PlateRecallCodeShortcut(name, designTime);
			  case "PresetWeight" :
				 return new DoubleWeighingCatalogue.PW.Shortcut.PWShortcut(name, designTime);
			  case "ProductRecallCode" :
				 return new ProductRecallCodeShortcut(name, designTime);
			  case "QUALETROFastSelection" :
				 return new QUALETROShortcut(name, designTime);
			  case "AccessLevel" :
				 return new AccessLevel(name, designTime);
			  case "ColorSet" :
				 return new ColorSet(name, designTime);
			  case "Standby" :
				 return new StandBy(name, designTime);
			  case "CutPaper" :
				 return new CutPaper(name, designTime);
			  case "Hardware" :
				 return new Hardware(name, designTime);
			  case "ShowEvdelix" :
				 return new ShowEvdelix(name, designTime);
			  case "ChangeUm" :
				 return new ScaleManager.Shortcut.ChangeUM(name, designTime);
			  case "ScaleInfo" :
				 return new ScaleManager.Shortcut.ScaleInfo(name, designTime);
			  case "Fields" :
				 return new FieldsShortcut(name, designTime);
			  case "SumSetting" :
				 return new SelSumScales(name, designTime);
			  case "ProductTot" :
				 return new DoubleWeighingCatalogue.Total.Product.ProductTotShortcut(name,designTime);
			  case "CustomerTot" :
				 return new DoubleWeighingCatalogue.Total.Customer.CustomerTotShortcut(name,designTime);
			  case "PlateTot" :
				 return new DoubleWeighingCatalogue.Total.Plate.PlateTotShortcut(name,designTime);
			  case "QUALETROTot" :
				 return new DoubleWeighingCatalogue.Total.QUALETRO.QUALETROTotShortcut(name,designTime);
			  case "PDRTot" :
				 return new DoubleWeighingCatalogue.Total.PDR.PDRTotShortcut(name,designTime);
			  case "GeneralTot" :
				 return new DoubleWeighingCatalogue.Total.General.GeneralTotShortcut(name,designTime);
			  case "PartialTot" :
				 return new DoubleWeighingCatalogue.Total.Partial.PartialTotShortcut(name,designTime);
			  case "Totals" :
				 return new TotalsShortcut(name,designTime);
			  case "DateTime" :
				 return new Shortcuts.DateTime(name, designTime);
			  case "ManualRange":
				 return new ScaleManager.Shortcut.ManualRange(name, designTime);
			  case "SemiAutomaticRange":
				 return new ScaleManager.Shortcut.SemiAutomaticRange(name, designTime);
			  case "Weighing" :
				 return new WeighingShortcut(name, designTime);
			  case "Zero" :
				 return new ScaleManager.Shortcut.Zero(name, designTime);
			  case "AutoTare" :
				 return new ScaleManager.Shortcut.AutoTare(name, designTime);
			  case "Setpoints" :
				 return new SetpointsShortcut(name, designTime);
			  case "Ranges":
				 return new RangesShortcut(name, designTime);
			  case "DBSync":
				return new DBSyncShortcut(name, designTime);
		   }
		   // Callers must handle null here; it is the only result for names without a case.
		   return null;
		}
		/// <summary>
		/// Every entry here has a matching case in Create and every case has an entry here, so
		/// adding or removing a shortcut means changing both places. The order here is independent
		/// of the switch order.
		/// </summary>
		private readonly string[] pShortcutsList = new string[]{
																"Weighing",
																"Zero",
																"AutoTare",
																"WeighingList",
																"ADRFastSelection",
																"CustomerRecallCode",
																"PDRFastSelection",
																"PlateRecallCode",
																"PresetWeight",
																"ProductRecallCode",
																"QUALETROFastSelection",
																"AccessLevel",
																"DateTime",
																"ColorSet",
																"Hardware",
																"ShowEvdelix",
																"Standby",
																"CutPaper",
																"ProgressiveNumber",
																"CoeffRecallCode",
																"ClearData",
																"SetOccasionalData",
																"SelectWorker",
																"ChangeUm",
																"ScaleInfo",
																"Reprint",
																"ResetErrorOutput",
																"Fields",
																"SumSetting",
																"ProductTot",
																"CustomerTot",
																"PlateTot",
																"QUALETROTot",
																"PDRTot",
																"GeneralTot",
																"PartialTot",
																"Totals",
																"ManualRange",
																"SemiAutomaticRange",
																"Setpoints",
																"Ranges",
																"DBSync"
															  };
	}
	#endregion
}
#endregion

#region UI
namespace DoubleWeighing.Configuration
{
    /// <summary>
    /// Configuration menu of the plugin. Each button handler opens a separate editor or form, and
    /// only the DB sync button changes its own look at run time.
    /// </summary>
    public class ConfigForm : AdvUIControls.AdvUIForm
    {
        /// <summary>
        /// The controls are built and laid out in InitializeComponent, with the eight menu buttons
        /// placed in uiUniformGrid over four rows; most of their design-time texts are then
        /// overwritten with localized ones.
        /// </summary>
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AccessLvl.AdvUIButton uiButtonClose;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonAppConfig;
        private AccessLvl.AdvUIButton uiButtonSystemCfg;
        private AccessLvl.AdvUIButton uiButtonCard;
		private AccessLvl.AdvUIButton uiButtonPdfNetworkPrinter;
		private AccessLvl.AdvUIButton uiButtonTransmission;
		private AccessLvl.AdvUIButton uiButtonTxPrintedData;
        private AccessLvl.AdvUIButton uiButtonAnalogOutput;
		private AccessLvl.AdvUIButton uiButtonDBSync;
		
		private System.ComponentModel.IContainer components;

        public ConfigForm()
        {
            // InitializeComponent must run first, because initResources and the event handlers
            // touch the buttons it creates.
            InitializeComponent();
            initResources();

			// Both handlers can run at any time after construction. These subscriptions are undone
			// only in uiButtonClose_Click, so any new subscription here needs a matching removal
			// there.
			DBManager.Instance.BaseConnection.OfflineModeChanged += RefreshSyncDBButton;
			WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.UpdateExecuted += Refresh;
        }

        private void initResources()
        {
            this.uiButtonAnalogOutput.Text = Localization.Resource.uiButtonAnalogOutput;
            this.uiButtonAppConfig.Text = Localization.Resource.uiButtonAppConfig;
            this.uiButtonCard.Text = Localization.Resource.uiButtonCard;
            this.uiButtonClose.Text = Localization.Resource.uiButtonClose;
            this.uiButtonPdfNetworkPrinter.Text = Localization.Resource.uiButtonPdfNetworkPrinter;
            this.uiButtonSystemCfg.Text = Localization.Resource.uiButtonSystemCfg;
            this.uiButtonTransmission.Text = Localization.Resource.uiButtonTransmission;
            this.uiButtonTxPrintedData.Text = Localization.Resource.uiButtonTxPrintedData;
            this.uiLabelCaption.Text = Localization.Resource.uiLabelCaptionConfigForm;

			// The argument is not read by RefreshSyncDBButton; the button's visibility, text and
			// image come from DBManager's current state.
			RefreshSyncDBButton(false);
        }

        private void uiButtonAppConfig_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The plugin's processor is stopped before the application settings form opens and is
            // set up again from appConfig_Closed, so these two steps bracket the editing session.
            // Show does not block, so the restart cannot happen in this method.
            ManagedFramework.Plugin.List.Instance["DoubleWeighing"].Processor.Stop();

            AppConfigForm form = new AppConfigForm();
            form.Init();
            form.Closed += appConfig_Closed;
            form.Show();
        }

        /// <summary>
        /// Runs when the application settings form closes, completing the Stop issued in
        /// uiButtonAppConfig_Click.
        /// </summary>
        private void appConfig_Closed(Object sender, EventArgs e)
        {
            ManagedFramework.Plugin.List.Instance["DoubleWeighing"].Processor.SetUp();
        }

        private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
			// Detaching before Close keeps DBManager and the configuration manager from calling
			// back into this form after it closes.
			DBManager.Instance.BaseConnection.OfflineModeChanged -= RefreshSyncDBButton;
			WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.UpdateExecuted -= Refresh;
           
            this.Close();
        }

        private void uiButtonSystemCfg_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            GraphicCommand.ShowConfigurationForm();
        }

        private void uiButtonCard_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            CardEncodingCfgEditor.Show();
        }

        private void uiButtonPdfNetworkPrinter_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            SyneRia.Configuration.SyneRiaerForm frm = new SyneRia.Configuration.SyneRiaerForm();
            frm.Show();
        }

        private void uiButtonTransmission_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            TransmissionForm frm = new TransmissionForm();
            frm.Show();
        }

        private void uiButtonTxPrintedData_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            PrintedDataStringCfgEditor.Show();
        }

        private void uiButtonAnalogOutput_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DAC.Configuration.DACListForm frm = new DAC.Configuration.DACListForm();
            frm.Show();
        }

		private void uiButtonDBSync_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			try
			{
				// When offline, the handler retries the base connection after the user answers Yes
				// to txt_SyncWarning. When online, it runs SyncDB and reports its boolean result
				// as msg_Sync_OK or msg_Sync_ERR. Both calls run inside a LoadingObject using
				// block, which is disposed even if the call throws.
				if (DBManager.Instance.IsOfflineMode)
				{
					if (AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Localization.Resource.txt_SyncWarning) == System.Windows.Forms.DialogResult.Yes)
					{
						using (new AdvUIControls.LoadingObject())
						{
							DBManager.Instance.RetryBaseConnection();
						}
					}
				}
				else
				{
					using (new AdvUIControls.LoadingObject())
					{
						LogFile.ShowMessage(DBManager.Instance.SyncDB() ? Localization.Resource.msg_Sync_OK : Localization.Resource.msg_Sync_ERR);
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception from either branch, including from the message box, is reported
				// through LogFile.ShowError instead of escaping the click handler.
				LogFile.ShowError(ex);
			}
		}

		private void RefreshSyncDBButton(bool offline)
		{
			// OfflineModeChanged may be raised on a thread other than the form's. In that case the
			// call is re-run synchronously on the UI thread with the same argument, and this
			// invocation ends.
			if (this.InvokeRequired)
			{
				this.Invoke(new DBLib.Connection.AConnectionManager.OfflineModeChangedHandler(RefreshSyncDBButton), new object[] { offline });
				return;
			}

			// Images are read from the resources of DoubleWeighing.UI.DataView, not of this form,
			// so the keys uiButtonSQL.SmartImage and uiButtonDBSync.SmartImage must exist there.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoubleWeighing.UI.DataView));
			
			// The button is hidden whenever offline mode is not enabled. Once it is enabled, this
			// overrides the Visible = false set in InitializeComponent.
			uiButtonDBSync.Visible = DBManager.Instance.OfflineModeEnabled;

			// In offline mode the button shows txt_Riconnetti with the uiButtonSQL image,
			// otherwise txt_DBSync with its own image. uiButtonDBSync_Click branches on the same
			// IsOfflineMode flag.
			if (DBManager.Instance.IsOfflineMode)
			{
				uiButtonDBSync.Text = Localization.Resource.txt_Riconnetti;
				uiButtonDBSync.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSQL.SmartImage")));
			}
			else
			{
				uiButtonDBSync.Text = Localization.Resource.txt_DBSync;
				uiButtonDBSync.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDBSync.SmartImage")));
			}
		}

		private void Refresh(System.Data.IDbCommand command)
		{
			// Runs on every UpdateExecuted of the weighing operation configuration; the command is
			// not read. A null OfflineMode counts as false. The enable flag is copied onto the
			// base connection before the button is refreshed to match it.
			DBManager.Instance.BaseConnection.OfflineModeEnabled = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration.OfflineMode ?? false;

			RefreshSyncDBButton(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed container is released, and only on explicit disposal; base.Dispose
            // runs in every case.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonAppConfig = new AccessLvl.AdvUIButton();
            this.uiButtonSystemCfg = new AccessLvl.AdvUIButton();
            this.uiButtonCard = new AccessLvl.AdvUIButton();
            this.uiButtonPdfNetworkPrinter = new AccessLvl.AdvUIButton();
            this.uiButtonTransmission = new AccessLvl.AdvUIButton();
            this.uiButtonTxPrintedData = new AccessLvl.AdvUIButton();
            this.uiButtonAnalogOutput = new AccessLvl.AdvUIButton();
            this.uiButtonDBSync = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiUniformGrid, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "CONFIGURATION";
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.BorderColor = System.Drawing.Color.Black;
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGrid.Children.Add(this.uiButtonAppConfig);
            this.uiUniformGrid.Children.Add(this.uiButtonSystemCfg);
            this.uiUniformGrid.Children.Add(this.uiButtonCard);
            this.uiUniformGrid.Children.Add(this.uiButtonPdfNetworkPrinter);
            this.uiUniformGrid.Children.Add(this.uiButtonTransmission);
            this.uiUniformGrid.Children.Add(this.uiButtonTxPrintedData);
            this.uiUniformGrid.Children.Add(this.uiButtonAnalogOutput);
            this.uiUniformGrid.Children.Add(this.uiButtonDBSync);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            this.uiUniformGrid.TabIndex = 3;
            // 
            // uiButtonAppConfig
            // 
            this.uiButtonAppConfig.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonAppConfig.Name = "uiButtonAppConfig";
            this.uiButtonAppConfig.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAppConfig.SmartImage")));
            this.uiButtonAppConfig.TabIndex = 2;
            this.uiButtonAppConfig.Text = "Application";
            this.uiButtonAppConfig.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonAppConfig.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAppConfig_Click);
            // 
            // uiButtonSystemCfg
            // 
            this.uiButtonSystemCfg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonSystemCfg.Name = "uiButtonSystemCfg";
            this.uiButtonSystemCfg.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSystemCfg.SmartImage")));
            this.uiButtonSystemCfg.TabIndex = 2;
            this.uiButtonSystemCfg.Text = "System";
            this.uiButtonSystemCfg.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonSystemCfg.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSystemCfg_Click);
            // 
            // uiButtonCard
            // 
            this.uiButtonCard.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonCard.Name = "uiButtonCard";
            this.uiButtonCard.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCard.SmartImage")));
            this.uiButtonCard.TabIndex = 2;
            this.uiButtonCard.Text = "Card";
            this.uiButtonCard.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonCard.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCard_Click);
            // 
            // uiButtonPdfNetworkPrinter
            // 
            this.uiButtonPdfNetworkPrinter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonPdfNetworkPrinter.Name = "uiButtonPdfNetworkPrinter";
            this.uiButtonPdfNetworkPrinter.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPdfNetworkPrinter.SmartImage")));
            this.uiButtonPdfNetworkPrinter.TabIndex = 2;
            this.uiButtonPdfNetworkPrinter.Text = "PDF-Network printer";
            this.uiButtonPdfNetworkPrinter.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonPdfNetworkPrinter.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPdfNetworkPrinter_Click);
            // 
            // uiButtonTransmission
            // 
            this.uiButtonTransmission.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonTransmission.Name = "uiButtonTransmission";
            this.uiButtonTransmission.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTransmission.SmartImage")));
            this.uiButtonTransmission.TabIndex = 2;
            this.uiButtonTransmission.Text = "Transmission";
            this.uiButtonTransmission.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonTransmission.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTransmission_Click);
            // 
            // uiButtonTxPrintedData
            // 
            this.uiButtonTxPrintedData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonTxPrintedData.Name = "uiButtonTxPrintedData";
            this.uiButtonTxPrintedData.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTxPrintedData.SmartImage")));
            this.uiButtonTxPrintedData.TabIndex = 2;
            this.uiButtonTxPrintedData.Text = "Printed data string";
            this.uiButtonTxPrintedData.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonTxPrintedData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTxPrintedData_Click);
            // 
            // uiButtonAnalogOutput
            // 
            this.uiButtonAnalogOutput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonAnalogOutput.Name = "uiButtonAnalogOutput";
            this.uiButtonAnalogOutput.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAnalogOutput.SmartImage")));
            this.uiButtonAnalogOutput.TabIndex = 2;
            this.uiButtonAnalogOutput.Text = "Analog Output";
            this.uiButtonAnalogOutput.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonAnalogOutput.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAnalogOutput_Click);
            // 
            // uiButtonDBSync
            // 
            this.uiButtonDBSync.DisableSmartImageCaching = true;
            this.uiButtonDBSync.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
            this.uiButtonDBSync.Name = "uiButtonDBSync";
            this.uiButtonDBSync.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDBSync.SmartImage")));
            this.uiButtonDBSync.TabIndex = 2;
            this.uiButtonDBSync.Text = "DB Sync";
            this.uiButtonDBSync.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonDBSync.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDBSync_Click);
            this.uiButtonDBSync.Visible = false;
            // 
            // ConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigForm";
            this.Text = "ConfigForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
#endregion
