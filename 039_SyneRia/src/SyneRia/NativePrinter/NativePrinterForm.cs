/*
 * A full-screen menu of printer settings in which each button opens a separate editor or dialog
 * and then leaves this form as it was. The constructor first replaces designer captions with
 * localized strings. It then enables the layouts button from Manager.Instance.LayoutCfgLinked and
 * the header and footer buttons from the disable flags, which the two Disable properties keep in
 * step afterwards. The parameters button runs CustomParametersFunction when one is set and
 * otherwise opens the default printer configuration editor.
 */
using System;
using System.Windows.Forms;
using ManagedFramework.ConfigurationSystem;

namespace SyneRia.NativePrinter
{
    public partial class NativePrinterForm : AdvUIControls.AdvUIForm
    {
        /// <summary>
        /// Both flags start false, so the constructor always enables the header and footer buttons;
        /// a caller can turn them off only through the properties after construction.
        /// </summary>
        private bool _disableFooterText = false;
        private bool _disableHeaderText = false;
        /// <summary>
        /// Assign before the user presses the parameters button; while it is null the built-in
        /// printer configuration editor is shown instead.
        /// </summary>
        public Action CustomParametersFunction = null;

        public NativePrinterForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the Text values the designer
            // has just set.
            initResources();
            
            // Read only once here, so a later change to LayoutCfgLinked does not update the
            // button.
            uiButtonLayouts.Enabled = Manager.Instance.LayoutCfgLinked;
            uiButtonFooterText.Enabled = !_disableFooterText;
            uiButtonHeaderText.Enabled = !_disableHeaderText;
        }

        public bool DisableFooterText
        {
            get { return _disableFooterText; }
            set 
            {
                _disableFooterText = value;    
                // The button state is updated on each set, so changing the flag after the form is
                // built takes effect at once.
                uiButtonFooterText.Enabled = !_disableFooterText;
            }
        }

        public bool DisableHeaderText
        {
            get { return _disableHeaderText; }
            set 
            { 
                _disableHeaderText = value;
                uiButtonHeaderText.Enabled = !_disableHeaderText;
            }
        }

        /// <summary>
        /// Inicia el dise?o
        /// </summary>
        private void initResources()
        {
            // Control
            this.pLblTitle.Text = SyneRia.Resource.Resource.uiCaptionPrinters;
            this.pBtnClose.Text = SyneRia.Resource.Resource.pBtnCancel;

            this.uiButtonFooterText.Text = SyneRia.Resource.Resource.txt_FooterText;
            this.uiButtonHeaderText.Text = SyneRia.Resource.Resource.txt_HeaderText;
            this.uiButtonHardware.Text = SyneRia.Resource.Resource.txt_PrinterConfig;
            this.uiButtonLayouts.Text = SyneRia.Resource.Resource.txt_LayoutsConfig;
            this.uiButtonParameters.Text = SyneRia.Resource.Resource.txt_ParametersConfig;
            this.uiButtonSerial.Text = SyneRia.Resource.Resource.txt_SerialConfig;
            this.uiButtonImportLayouts.Text = SyneRia.Resource.Resource.ImportLayouts;
            this.uiButtonTestPrinter.Text = SyneRia.Resource.Resource.TestPrinter;
        }

        #region Events

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiButtonHeaderText_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            SyneRia.NativePrinter.HeaderText.Configuration.HeaderTextCfgEditor.Show(); // Abrimos el editor
        }
        
        private void uiButtonFooterText_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            SyneRia.NativePrinter.FooterText.Configuration.FooterTextCfgEditor.Show(); // Abrimos el editor
        }

        private void uiButtonParameters_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            if (CustomParametersFunction != null)
            {
                CustomParametersFunction();
            }
            else
            {
                SyneRia.NativePrinter.Configuration.PrinterCfgEditor.Show(); // Abrimos el editor
            }
        }

        private void uiButtonLayouts_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // This form opens nothing itself for layouts; what happens is left to Manager.
            Manager.Instance.OnLayoutCfgRequested();
        }

        private void uiButtonSerial_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Any exception from the serial list is logged instead of propagating, so the menu
            // stays open.
            try { CbHardwareConfiguration.Command.ShowCOMListForm(); }
            catch (Exception ex) { Log.LogFile.ReportError(ex); }
        }
        
        private void uiButtonHardware_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The dialog title is the same localized caption shown on the hardware button.
            try { ConfigurationManager.ShowPrinterForm(SyneRia.Resource.Resource.txt_PrinterConfig); }
            catch (Exception ex) { Log.LogFile.ReportError(ex); }
        }

        private void uiButtonTestPrinter_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ManagedFramework.Device.Printer.PrinterTest.ShowPrinterTestDialog();
        }

        private void uiButtonImportLayouts_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ImportLayoutsForm importLayouts = new ImportLayoutsForm();
            // ShowDialog blocks until the import form closes, and a form shown modally is not
            // disposed on close, hence the explicit Dispose.
            importLayouts.ShowDialog();
            importLayouts.Dispose();
        }

        #endregion
    }
}
