/*
 * Shows the double-weighing catalogue tiles and a row of command buttons, keeping one of four
 * tiles that share a grid cell visible according to which catalogue has a current item. After
 * construction, Init enables tiles from the catalogue configuration, picks a startup tile among
 * the enabled ones, applies the current-item rule and subscribes to the CurrentChanged events of
 * four managers. Those events reach checkWorker through workerCurrentChanged, and checkWorker
 * moves onto the panel's thread when needed. Dispose removes the subscriptions. Tile clicks open
 * the matching list or editor, and button clicks run shared commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Renvaren.UIElements;

using Catalogue.Configuration;
using Command = DoubleWeighing.Command;

namespace DoubleWeighing.UI
{
    /// <summary>
    /// Panel with catalogue tiles in a 2x2 grid; the four ADR, PDR, QUALETRO and PW tiles all occupy
    /// cell (1,1) and are switched by visibility. The command buttons sit in one row above the
    /// grid.
    /// </summary>
    class DataView : UIUserPanel
    {
        #region Private variables

        #region Items views
        private IContainer components;
        private UIGridPanel uiGridPanel;
        private Catalogue.Product.ProductZoomOutTemplate productZoomOutTemplate;
        private Catalogue.Customer.CustomerZoomOutTemplate customerZoomOutTemplate;
        private Catalogue.Plate.PlateZoomOutTemplate plateZoomOutTemplate;
        /// <summary>
        /// The ADR, PDR, QUALETRO and PW tiles start hidden from the designer and only become
        /// visible through initWorker or checkWorker, while product, customer and plate are never
        /// hidden here, only enabled or disabled.
        /// </summary>
        private DoubleWeighingCatalogue.ADR.ADRZoomOutTemplate adrZoomOutTemplate;
        private DoubleWeighingCatalogue.PDR.PDRZoomOutTemplate pdrZoomOutTemplate;
        private DoubleWeighingCatalogue.QUALETRO.QUALETROZoomOutTemplate qualetroZoomOutTemplate;
        private DoubleWeighingCatalogue.PW.PWZoomOutTemplate pwZoomOutTemplate;
        private UIUniformGrid uiUniformGridCmd;
        /// <summary>
        /// Each button forwards its click to a command on the Command.Manager singleton.
        /// </summary>
        private AccessLvl.AdvUIButton uiButtonSelectWorker;
        private AccessLvl.AdvUIButton uiButtonClearData;
        private AccessLvl.AdvUIButton uiButtonSetOccasionalData;
        #endregion
        #endregion
        #region Constructors

        public DataView()
        {
            // Must come first: initResource writes to the buttons, which are null until
            // InitializeComponent creates them.
            InitializeComponent();
            // Replaces the fixed designer captions with localized texts. No event subscriptions
            // exist yet; they are added only by Init.
            initResource();
        }
        #endregion
        #region Events

        /// <summary>
        /// Clicking a tile opens the list of the catalogue it shows.
        /// </summary>
        private void hadrTemplate_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.ADR.ADRList.Show(true);
        }

        private void hpdrTemplate_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.PDR.PDRList.Show(true);
        }

        private void hrdrTemplate_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.QUALETRO.QUALETROList.Show(true);
        }

        /// <summary>
        /// The PW tile opens the preset weight editor, called without the argument the other tiles
        /// pass.
        /// </summary>
        private void hpwTemplate_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.PW.PresetWeightEditor.Show();
        }

        private void hProductTemplate_Click(object sender, UIMouseEventArgs e)
        {
            Catalogue.Product.ProductList.Show(true);
        }

        private void hCustomerTemplate_Click(object sender, UIMouseEventArgs e)
        {
            Catalogue.Customer.CustomerList.Show(true);
        }

        private void hPlateTemplate_Click(object sender, UIMouseEventArgs e)
        {
            Catalogue.Plate.PlateList.Show(true);
        }

        /// <summary>
        /// The command receives no parameter; what it does is decided by the command itself.
        /// </summary>
        private void uiButtonSelectWorker_Click(object sender, UIMouseEventArgs e)
        {
            Command.Manager.Instance.SelectWorker.Execute(null);
        }

        private void uiButtonaClearData_Click(object sender, UIMouseEventArgs e)
        {
            Command.Manager.Instance.ClearData.Execute(null);
        }

        private void uiButtonSetOccasionalData_Click(object sender, UIMouseEventArgs e)
        {
            Command.Manager.Instance.SetOccasionalData.Execute(null);
        }
        #endregion

        #region Public methods
        public void Init()
        {
            // Must run before initWorker, which chooses its startup tile from the Enabled flags
            // set here.
            CheckItem();
            // checkWorker runs after initWorker, so when no current item exists initWorker
            // decides which tile is visible; initWorker only sets one tile visible and never hides
            // any, and checkWorker hides it again for the tile of a current item.
            initWorker();
            checkWorker(this, null);

            #region Set EventsHandlers
            // Attached last, so the initial visibility is settled before any CurrentChanged event
            // can change it.
            setHandlers();
            #endregion
        }
        #endregion
        #region Private methods

        private void setHandlers()
        {
            DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.ADR.ADR>.CurrentChangedHandler(workerCurrentChanged);
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PDR.PDR>.CurrentChangedHandler(workerCurrentChanged);
            DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.QUALETRO.QUALETRO>.CurrentChangedHandler(workerCurrentChanged);
            DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.CurrentChanged += new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PW.PresetWeight>.CurrentChangedHandler(workerCurrentChanged);
        }

        /// <summary>
        /// Removing a freshly created delegate works because C# delegates compare equal when they
        /// wrap the same method on the same target, here this panel.
        /// </summary>
        private void resetHandlers()
        {
            DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.ADR.ADR>.CurrentChangedHandler(workerCurrentChanged);
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PDR.PDR>.CurrentChangedHandler(workerCurrentChanged);
            DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.QUALETRO.QUALETRO>.CurrentChangedHandler(workerCurrentChanged);
            DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.CurrentChanged -= new DBLib.CurrentItemManager<DoubleWeighingCatalogue.PW.PresetWeight>.CurrentChangedHandler(workerCurrentChanged);
        }
        /// <summary>
        /// The command argument is ignored; any change of current item in the four managers
        /// triggers the same full re-evaluation.
        /// </summary>
        private void workerCurrentChanged(IDbCommand command)
        {
            try
            {
                checkWorker(this, null);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure while updating the tiles is not
                // passed back into the manager raising the event.
                Log.LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// Enables the views of the items that are enabled in the catalogues
        /// </summary>
        public void CheckItem()
        {
            // If the configuration flag is a nullable bool, the comparison with true treats null
            // as disabled.
            plateZoomOutTemplate.Enabled = Catalogue.Configuration.Manager.Instance.PlateCfg.Enabled == true;
            productZoomOutTemplate.Enabled = Catalogue.Configuration.Manager.Instance.ProductCfg.Enabled == true;
            customerZoomOutTemplate.Enabled = Catalogue.Configuration.Manager.Instance.CustomerCfg.Enabled == true;
            // QUALETRO, PDR, ADR and PW read their flags from the double-weighing configuration
            // instead of the general catalogue configuration used for the first three tiles.
            qualetroZoomOutTemplate.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.QUALETROCfg.Enabled == true;
            pdrZoomOutTemplate.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg.Enabled == true;
            adrZoomOutTemplate.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg.Enabled == true;
            pwZoomOutTemplate.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.PresetWeightCfg.Enabled == true;
        }

        private void checkWorker(object sender, EventArgs e)
        {
            #region Use invoke for multitask
            // Current-item events may be raised off the panel's thread; in that case the method
            // re-runs itself through Invoke and returns, so the visibility changes below happen on
            // the owning thread.
            if (base.InvokeRequired)
            {
                base.Invoke(new EventHandler(checkWorker));
                return;
            }
            #endregion

            // Checked in priority order QUALETRO, ADR, PDR, PW: the first manager with a current item
            // shows its tile and hides the other three, so only one tile is visible in the shared
            // grid cell at a time.
            if (DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Current != null)
            {
                // Example: if QUALETRO and PW both have a current item, this branch wins and the
                // PW tile is hidden. When no manager has a current item, no branch runs and the
                // visibility set earlier stays as it was.
                qualetroZoomOutTemplate.Visible = true;
                adrZoomOutTemplate.Visible = false;
                pdrZoomOutTemplate.Visible = false;
                pwZoomOutTemplate.Visible = false;
            }
            else if (DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.Current != null)
            {
                adrZoomOutTemplate.Visible = true;
                pdrZoomOutTemplate.Visible = false;
                pwZoomOutTemplate.Visible = false;
                qualetroZoomOutTemplate.Visible = false;
            }
            else if (DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Current != null)
            {
                pdrZoomOutTemplate.Visible = true;
                adrZoomOutTemplate.Visible = false;
                pwZoomOutTemplate.Visible = false;
                qualetroZoomOutTemplate.Visible = false;
            }
            else if (DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.Current != null)
            {
                pwZoomOutTemplate.Visible = true;
                adrZoomOutTemplate.Visible = false;
                pdrZoomOutTemplate.Visible = false;
                qualetroZoomOutTemplate.Visible = false;
            }
        }

        /// <summary>
        /// Touches only Visible, and only on one tile; it does not look at current items, which
        /// checkWorker handles afterwards.
        /// </summary>
        private void initWorker()
        {
            try
            {
                // Startup choice when no current item decides: the first enabled tile in the order
                // ADR, QUALETRO, PDR, PW becomes visible. This order differs from checkWorker, where
                // QUALETRO comes first.
                if (adrZoomOutTemplate.Enabled == true)
                {
                    // Example: with ADR disabled and QUALETRO enabled, the next branch makes
                    // QUALETRO visible. With all four disabled, nothing is shown because the
                    // designer starts them hidden.
                    adrZoomOutTemplate.Visible = true;
                }
                else if (qualetroZoomOutTemplate.Enabled == true)
                {
                    qualetroZoomOutTemplate.Visible = true;
                }
                else if (pdrZoomOutTemplate.Enabled == true)
                {
                    pdrZoomOutTemplate.Visible = true;
                }
                else if (pwZoomOutTemplate.Enabled == true)
                {
                    pwZoomOutTemplate.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// Only the three button captions are localized; the tiles keep whatever text their own
        /// templates set.
        /// </summary>
        private void initResource()
        {
            uiButtonSelectWorker.Text     = DoubleWeighing.Localization.Resource.txt_SelectWorker;
            uiButtonClearData.Text        = DoubleWeighing.Localization.Resource.txt_ClearData;
            uiButtonSetOccasionalData.Text = DoubleWeighing.Localization.Resource.txt_SetData;
        }
        #endregion
        #region Dispose method

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The four managers are reached through their type names and hold this panel's
            // handler, so unsubscribing releases those references. It runs whether or not
            // disposing is true.
            resetHandlers();

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataView));
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.productZoomOutTemplate = new Catalogue.Product.ProductZoomOutTemplate();
            this.customerZoomOutTemplate = new Catalogue.Customer.CustomerZoomOutTemplate();
            this.plateZoomOutTemplate = new Catalogue.Plate.PlateZoomOutTemplate();
            this.adrZoomOutTemplate = new DoubleWeighingCatalogue.ADR.ADRZoomOutTemplate();
            this.pdrZoomOutTemplate = new DoubleWeighingCatalogue.PDR.PDRZoomOutTemplate();
            this.qualetroZoomOutTemplate = new DoubleWeighingCatalogue.QUALETRO.QUALETROZoomOutTemplate();
            this.pwZoomOutTemplate = new DoubleWeighingCatalogue.PW.PWZoomOutTemplate();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonSelectWorker = new AccessLvl.AdvUIButton();
            this.uiButtonClearData = new AccessLvl.AdvUIButton();
            this.uiButtonSetOccasionalData = new AccessLvl.AdvUIButton();
            this.productZoomOutTemplate.SuspendLayout();
            this.customerZoomOutTemplate.SuspendLayout();
            this.plateZoomOutTemplate.SuspendLayout();
            this.adrZoomOutTemplate.SuspendLayout();
            this.pdrZoomOutTemplate.SuspendLayout();
            this.qualetroZoomOutTemplate.SuspendLayout();
            this.pwZoomOutTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel.Children.Add(this.productZoomOutTemplate, 0, 0);
            this.uiGridPanel.Children.Add(this.customerZoomOutTemplate, 1, 0);
            this.uiGridPanel.Children.Add(this.plateZoomOutTemplate, 0, 1);
            this.uiGridPanel.Children.Add(this.adrZoomOutTemplate, 1, 1);
            this.uiGridPanel.Children.Add(this.pdrZoomOutTemplate, 1, 1);
            this.uiGridPanel.Children.Add(this.qualetroZoomOutTemplate, 1, 1);
            this.uiGridPanel.Children.Add(this.pwZoomOutTemplate, 1, 1);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 56, 640, 184);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.TabIndex = 2;
            // 
            // adrZoomOutTemplate
            // 
            this.adrZoomOutTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 314, 86);
            this.adrZoomOutTemplate.Name = "adrZoomOutTemplate";
            this.adrZoomOutTemplate.TabIndex = 1;
            this.adrZoomOutTemplate.Visible = false;
            this.adrZoomOutTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.hadrTemplate_Click);
            // 
            // pdrZoomOutTemplate
            // 
            this.pdrZoomOutTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 314, 86);
            this.pdrZoomOutTemplate.Name = "pdrZoomOutTemplate";
            this.pdrZoomOutTemplate.TabIndex = 3;
            this.pdrZoomOutTemplate.Visible = false;
            this.pdrZoomOutTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.hpdrTemplate_Click);
            // 
            // productZoomOutTemplate
            // 
            this.productZoomOutTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 314, 86);
            this.productZoomOutTemplate.Name = "productZoomOutTemplate";
            this.productZoomOutTemplate.TabIndex = 8;
            this.productZoomOutTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.hProductTemplate_Click);
            // 
            // customerZoomOutTemplate
            // 
            this.customerZoomOutTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 314, 86);
            this.customerZoomOutTemplate.Name = "customerZoomOutTemplate";
            this.customerZoomOutTemplate.TabIndex = 10;
            this.customerZoomOutTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.hCustomerTemplate_Click);
            // 
            // plateZoomOutTemplate
            // 
            this.plateZoomOutTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 314, 86);
            this.plateZoomOutTemplate.Name = "plateZoomOutTemplate";
            this.plateZoomOutTemplate.TabIndex = 12;
            this.plateZoomOutTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.hPlateTemplate_Click);
            // 
            // qualetroZoomOutTemplate
            // 
            this.qualetroZoomOutTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 314, 86);
            this.qualetroZoomOutTemplate.Name = "qualetroZoomOutTemplate";
            this.qualetroZoomOutTemplate.TabIndex = 5;
            this.qualetroZoomOutTemplate.Visible = false;
            this.qualetroZoomOutTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.hrdrTemplate_Click);
            // 
            // pwZoomOutTemplate
            // 
            this.pwZoomOutTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 314, 86);
            this.pwZoomOutTemplate.Name = "pwZoomOutTemplate";
            this.pwZoomOutTemplate.TabIndex = 5;
            this.pwZoomOutTemplate.Visible = false;
            this.pwZoomOutTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.hpwTemplate_Click);
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiUniformGridCmd.Children.Add(this.uiButtonSelectWorker);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClearData);
            this.uiUniformGridCmd.Children.Add(this.uiButtonSetOccasionalData);
            this.uiUniformGridCmd.Columns = 3;
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 56);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 3;
            // 
            // uiButtonSelectWorker
            // 
            this.uiButtonSelectWorker.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonSelectWorker.Flat = true;
            this.uiButtonSelectWorker.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonSelectWorker.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 207, 50);
            this.uiButtonSelectWorker.Name = "uiButtonSelectWorker";
            this.uiButtonSelectWorker.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonSelectWorker.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSelectWorker.SmartImage")));
            this.uiButtonSelectWorker.TabIndex = 1;
            this.uiButtonSelectWorker.Text = "SELECT WORKER";
            this.uiButtonSelectWorker.TextImageSpacing = 3;
            this.uiButtonSelectWorker.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSelectWorker_Click);
            // 
            // uiButtonClearData
            // 
            this.uiButtonClearData.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClearData.Flat = true;
            this.uiButtonClearData.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonClearData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 207, 50);
            this.uiButtonClearData.Name = "uiButtonClearData";
            this.uiButtonClearData.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonClearData.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClearData.SmartImage")));
            this.uiButtonClearData.TabIndex = 1;
            this.uiButtonClearData.Text = "CLEAR";
            this.uiButtonClearData.TextImageSpacing = 3;
            this.uiButtonClearData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonaClearData_Click);
            // 
            // uiButtonSetOccasionalData
            // 
            this.uiButtonSetOccasionalData.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonSetOccasionalData.Flat = true;
            this.uiButtonSetOccasionalData.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonSetOccasionalData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 207, 50);
            this.uiButtonSetOccasionalData.Name = "uiButtonSetOccasionalData";
            this.uiButtonSetOccasionalData.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonSetOccasionalData.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSetOccasionalData.SmartImage")));
            this.uiButtonSetOccasionalData.TabIndex = 1;
            this.uiButtonSetOccasionalData.Text = "SET DATA";
            this.uiButtonSetOccasionalData.TextImageSpacing = 3;
            this.uiButtonSetOccasionalData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSetOccasionalData_Click);
            // 
            // DataView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.Children.Add(this.uiUniformGridCmd);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 240);
            this.productZoomOutTemplate.ResumeLayout();
            this.customerZoomOutTemplate.ResumeLayout();
            this.plateZoomOutTemplate.ResumeLayout();
            this.adrZoomOutTemplate.ResumeLayout();
            this.pdrZoomOutTemplate.ResumeLayout();
            this.qualetroZoomOutTemplate.ResumeLayout();
            this.pwZoomOutTemplate.ResumeLayout();
            this.ResumeLayout();

        }
        #endregion
    }
}
