/*
 * Shows a full-screen configuration window with four category pages, one per tab, and sends its
 * Add, Delete, Save and Close buttons to the page or configuration store they act on. Each tab
 * change disposes all four pages and initialises only the selected one. Pages raise
 * ComponentEditEnabled to say whether Add and Delete may be used, and the form enables those
 * buttons to match. Save writes the local configuration, and Close saves or rolls it back when it
 * holds unsaved changes. All pages share one on-screen keyboard that this form owns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AdvUIControls;
using AdvUIControls.Messagebox;
using AccessLvl;


namespace ManagedFramework.ConfigurationSystem.Graphics
{
    internal partial class ConfigurationFormNew : Form
    {
        /// <summary>
        /// The string each page receives is its category key. Tab index 0 is I/O, 1 is Printers, 2
        /// is Badge and 3 is System, set by the order of TabPages in InitializeComponent, so every
        /// switch below must keep that order.
        /// </summary>
        private ConfigurationCategoryTabPageNew pPanBadge = new ConfigurationCategoryTabPageNew("Badge");
        private ConfigurationCategoryTabPageNew pPanIO = new ConfigurationCategoryTabPageNew("Hardware");
        private ConfigurationCategoryTabPageNew pPanPrinters = new ConfigurationCategoryTabPageNew("Device");
        private ConfigurationCategoryTabPageNew pPanSystem = new ConfigurationCategoryTabPageNew("System");
        /// <summary>
        /// Created in the constructor with this form as owner and given to every page, so all four
        /// pages share one keyboard.
        /// </summary>
        private AdvKeyboard pVirtualKeyboard;


        #region Constructors
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="toolbarIndex">Selected tab index on show.</param>
        /// <param name="toolbarVisible">Visibility of the toolbar.</param>
        public ConfigurationFormNew(int toolbarIndex, bool toolbarVisible)
        {
            // Must run first, because initResources and every later line use controls that it
            // creates.
            InitializeComponent();
            initResources();
            pVirtualKeyboard = new AdvKeyboard(this);

            pPanBadge.VirtualKeyboard = pVirtualKeyboard;
            pPanIO.VirtualKeyboard = pVirtualKeyboard;
            pPanPrinters.VirtualKeyboard = pVirtualKeyboard;
            pPanSystem.VirtualKeyboard = pVirtualKeyboard;
            
            // Add and Delete start disabled and become usable only when the active page raises
            // ComponentEditEnabled.
            TabPage_ComponentEditEnabled(false, false);

            // The chained assignment gives all four tabs one shared ElementLayout instance, 640 by
            // 340, which is 40 less than the 380 height the tab panel is given.
            uiTabBadge.Layout = uiTabIO.Layout = uiTabPrinters.Layout = uiTabSystem.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 340);
            uiTabBadge.Children.Add(pPanBadge);
            uiTabIO.Children.Add(pPanIO);
            uiTabPrinters.Children.Add(pPanPrinters);
            uiTabSystem.Children.Add(pPanSystem);

            pPanBadge.ComponentEditEnabled += TabPage_ComponentEditEnabled;
            pPanIO.ComponentEditEnabled += TabPage_ComponentEditEnabled;
            pPanPrinters.ComponentEditEnabled += TabPage_ComponentEditEnabled;
            pPanSystem.ComponentEditEnabled += TabPage_ComponentEditEnabled;

            // Hiding the toolbar also sets its height to zero.
            if (toolbarVisible == false)
            {
                uiTabPanel.Toolbar.Visible = false;
                uiTabPanel.Toolbar.Height = 0;
            }

            // The handler is called directly after setting the index, so the chosen page is
            // initialised even if the assignment raises no SelectedIndexChanged. The handler
            // ignores its arguments, so nulls are passed.
            uiTabPanel.SelectedIndex = toolbarIndex;
            uiTabPanel_SelectedIndexChanged(null, null);
        }
        #endregion Constructors


        #region Private methods
        /// <summary>
        /// Replaces the designer's fixed English texts with localized ones. The title is the
        /// upper-cased hardware caption, and the Close button shows the cancel text.
        /// </summary>
        private void initResources()
        {
            //Set texts from resource file
            pLblTitle.Text = Localization.Resources.Resource.pBtnHardware.ToUpper();
            uiBtnClose.Text = Localization.Resources.Resource.pBtnCancel;
            uiBtnDelete.Text = Localization.Resources.Resource.pBtnDelete;
            uiBtnSave.Text = Localization.Resources.Resource.pBtnSave;
            uiBtnAdd.Text = Localization.Resources.Resource.pBtnAdd;
            uiTabBadge.Text = Localization.Resources.Resource.uiTabReaders;
            uiTabIO.Text = Localization.Resources.Resource.uiTabIO;
            uiTabPrinters.Text = Localization.Resources.Resource.uiTabPrinters;
            uiTabSystem.Text = Localization.Resources.Resource.uiTabSystem;
        }

        /// <summary>
        /// Set window title
        /// </summary>
        /// <param name="title">Title.</param>
        public void SetWindowTitle(string title)
        {
            // Replaces the title set by initResources. It only has an effect when called after
            // construction.
            pLblTitle.Text = title;
        }

        /// <summary>
        /// Handles ComponentEditEnabled for every page and is also called once at construction with
        /// both values false. Refresh repaints the form at once so the changed enabled state is
        /// visible.
        /// </summary>
        private void TabPage_ComponentEditEnabled(bool addEnabled, bool delEnabled)
        {
            uiBtnAdd.Enabled = addEnabled;
            uiBtnDelete.Enabled = delEnabled;

            this.Refresh();
        }

        /// <summary>
        /// Disposing all four pages before initialising one means that pages left behind do not
        /// keep their loaded state. An index outside 0 to 3 reaches the default branch and leaves
        /// every page disposed.
        /// </summary>
        private void uiTabPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Close tabs
            pPanBadge.dvDispose();
            pPanIO.dvDispose();
            pPanPrinters.dvDispose();
            pPanSystem.dvDispose();

            //Open new tab selected
            switch (uiTabPanel.SelectedIndex)
            {
                case 0:	//I/O
                    pPanIO.InitPage();
                    break;
                case 1:	//Printers
                    pPanPrinters.InitPage();
                    break;
                case 2:	//Badge
                    pPanBadge.InitPage();
                    break;
                case 3:	//System
                    pPanSystem.InitPage();
                    break;
                default:
                    break;
            }
        }


        //uiButtons
        private void uiBtnAdd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // The add request goes only to the page for the current tab. Any exception is
                // logged and not rethrown, so the form stays open.
                switch (uiTabPanel.SelectedIndex)
                {
                    case 0:	//I/O
                        pPanIO.AddInstance();
                        break;
                    case 1:	//Printers
                        pPanPrinters.AddInstance();
                        break;
                    case 2:	//Badge
                        pPanBadge.AddInstance();
                        break;
                    case 3:	//System
                        pPanSystem.AddInstance();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        private void uiBtnDelete_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // Works the same way as Add, routing by tab index with the same mapping and the
                // same log-only error handling.
                switch (uiTabPanel.SelectedIndex)
                {
                    case 0:	//I/O
                        pPanIO.DeleteInstance();
                        break;
                    case 1:	//Printers
                        pPanPrinters.DeleteInstance();
                        break;
                    case 2:	//Badge
                        pPanBadge.DeleteInstance();
                        break;
                    case 3:	//System
                        pPanSystem.DeleteInstance();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        private void uiBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // The LoadingObject stays alive only for the duration of the save. The whole local
                // configuration is saved, not just the current tab.
                using (new LoadingObject())
                {
                    ConfigurationManager.Instance.SaveLocalConfiguration();
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        private void uiBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // The user is asked only when there are unsaved changes. Yes saves them, and any
                // other answer rolls them back, so no edits stay pending after the form closes.
                if (ConfigurationManager.Instance.IsLocalConfigurationModified == true)
                {
                    if (YesNoMessage.ShowDialog(Utility.Localizator.GetLocalizableText("ManagedFramework.msg_SaveConfig")) == DialogResult.Yes)
                    {
                        using (new LoadingObject())
                        {
                            ConfigurationManager.Instance.SaveLocalConfiguration();
                        }
                    }
                    else
                    {
                        using (new LoadingObject())
                        {
                            ConfigurationManager.Instance.RollbackLocalConfiguration();
                        }
                    }
                }
            }
            catch (MFException ex)
            {
                Log.LogFile.ReportError(ex);
            }
            finally
            {
                // Close runs whatever happened above. Only MFException is caught and logged; any
                // other exception still propagates after Close has been called.
                Close();
            }
        }
        #endregion Private methods


        /// <summary>
        /// Dispose object.
        /// </summary>
        /// <param name="disposing">Disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Handlers are removed on every Dispose call, whether or not disposing is true. This
            // happens before the base Form releases its resources.
            pPanBadge.ComponentEditEnabled -= TabPage_ComponentEditEnabled;
            pPanIO.ComponentEditEnabled -= TabPage_ComponentEditEnabled;
            pPanPrinters.ComponentEditEnabled -= TabPage_ComponentEditEnabled;
            pPanSystem.ComponentEditEnabled -= TabPage_ComponentEditEnabled;

            base.Dispose(disposing);
        }
    }
}
