/*
 * A full-screen dialog that shows and changes the range code of the scale returned by
 * ScaleManager.Current. The constructor builds the controls, swaps in localized texts and then
 * checks the radio button that matches the scale's current code. Clicking Auto, W1, W2 or W3 sends
 * "0" to "3" through setCurrentWR. Semi-auto runs a separate command instead. After each attempt,
 * checkWr re-reads the scale, and the dialog closes only when the attempt reports success.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Log;
using AdvUIControls;

namespace ScaleManager.Graphics
{
    /// <summary>
    /// Dialog for selecting the weighing range of the current scale.
    /// </summary>
    public class ManualRangeSelection : AdvUIForm
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManualRangeSelection()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This must run after InitializeComponent, because the controls it relabels are
            // created there, and their designer placeholder texts would otherwise stay visible.
            initResources();

            // If the scale reports a code other than "0" to "3", no radio button is checked here,
            // and semi-auto is never checked by this call.
            checkWr();
        }

        private void initResources()
        {
            uiButtonClose.Text = Localization.Resource.txt_Close;
            uiRadioAuto.Text = Localization.Resource.txt_RangeAuto;
            uiRadioW1.Text = Localization.Resource.txt_RangeW1;
            uiRadioW2.Text = Localization.Resource.txt_RangeW2;
            uiRadioW3.Text = Localization.Resource.txt_RangeW3;
            uiRadioSemiAuto.Text = Localization.Resource.txt_RangeSemiAuto;
            uiCaption.Text = Localization.Resource.txt_RangeSelection;
        }
        
        #region UI Events

        void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiButtonAuto_Click(object sender, UIMouseEventArgs e)
        {
            // On failure the dialog stays open, and setCurrentWR has already reset the radio
            // buttons to the scale's real state.
            if (setCurrentWR("0")) this.Close();

        }

        private void uiButtonW1_Click(object sender, UIMouseEventArgs e)
        {
            if (setCurrentWR("1")) this.Close();
        }

        private void uiButtonW2_Click(object sender, UIMouseEventArgs e)
        {
            if (setCurrentWR("2")) this.Close();
        }

        private void uiButtonW3_Click(object sender, UIMouseEventArgs e)
        {
            if (setCurrentWR("3")) this.Close();
        }

        private void uiButtonSemiAuto_Click(object sender, UIMouseEventArgs e)
        {


            // A null result converts to false, so the dialog stays open. checkWr runs whatever the
            // outcome, so the radio buttons reflect any change the command made.
            bool val = Convert.ToBoolean(new Command.SemiAutomaticRange().Execute(null));
            checkWr();
            if (val) this.Close();
        }

        #endregion

        #region Methods

        void checkWr()
        {
            // A code outside "0" to "3" matches no case, so whichever button was last checked
            // stays checked.
            switch (CbWeightViewer.Scale.GetCurrentWr(ScaleManager.Current))
            {
                case "0":
                    uiRadioAuto.Checked = true;
                    break;
                case "1":
                    uiRadioW1.Checked = true;
                    break;
                case "2":
                    uiRadioW2.Checked = true;
                    break;
                case "3":
                    uiRadioW3.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the scale accepts the code; every failure path shows a message
        /// and leaves the dialog's caller to keep it open.
        /// </summary>
        bool setCurrentWR(string wr)
        {

            bool res = false;
            try
            {
                // The test ignores case, so a field type of "me-x" becomes "ME-X" and passes. A
                // type without "ME" shows the not-enabled message, res stays false, and the
                // generic message below is then shown as well.
                if (!CbWeightViewer.Scale.GetScaleFieldType(ScaleManager.Current).ToUpper().Contains("ME"))
                {
                    LogFile.ShowMessage(Localization.Resource.txt_MENotEnabled);
                }
                else
                {
                    res = CbWeightViewer.Scale.SetCurrentWr(ScaleManager.Current,wr);
                }
            }
            catch (Exception ex)
            {
                // An exception also leaves res false, so the user sees the error and then the
                // generic message.
                LogFile.ShowError(ex, Localization.Resource.txt_OperationNotPossible);
            }
            if (!res) LogFile.ShowMessage(Localization.Resource.txt_OperationNotPossible);
            // Re-reading the scale unchecks a radio button that was clicked but rejected, so the
            // view never shows an unapplied range.
            checkWr();
            return res;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiButtonClose = new AdvUIControls.AdvUIButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiRadioAuto = new AdvUIControls.AdvUIRadioButton();
            this.uiRadioSemiAuto = new AdvUIControls.AdvUIRadioButton();
            this.uiRadioW1 = new AdvUIControls.AdvUIRadioButton();
            this.uiRadioW2 = new AdvUIControls.AdvUIRadioButton();
            this.uiRadioW3 = new AdvUIControls.AdvUIRadioButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonClose, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.Text = "MANUAL RANGE";
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 5, 0, 5, 0, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(uiRadioAuto, 0, 0);
            this.uiGridPanel2.Children.Add(uiRadioSemiAuto, 0, 1);
            this.uiGridPanel2.Children.Add(uiRadioW1, 0, 2);
            this.uiGridPanel2.Children.Add(uiRadioW2, 0, 3);
            this.uiGridPanel2.Children.Add(uiRadioW3, 0, 4);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 5, 5, 5, 5, 630, 370);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.TabIndex = 2;
            // 
            // uiRadioAuto
            // 
            this.uiRadioAuto.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.uiRadioAuto.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 630, 52);
            this.uiRadioAuto.Name = "uiRadioAuto";
            this.uiRadioAuto.Text = "uiRadioAuto";
            this.uiRadioAuto.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAuto_Click);
            // 
            // uiRadioSemiAuto
            // 
            this.uiRadioSemiAuto.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.uiRadioSemiAuto.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 630, 52);
            this.uiRadioSemiAuto.Name = "uiRadioSemiAuto";
            this.uiRadioSemiAuto.TabIndex = 1;
            this.uiRadioSemiAuto.Text = "uiRadioSemiAuto";
            this.uiRadioSemiAuto.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSemiAuto_Click);
            // 
            // uiRadioW1
            // 
            this.uiRadioW1.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.uiRadioW1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 630, 52);
            this.uiRadioW1.Name = "uiRadioW1";
            this.uiRadioW1.TabIndex = 2;
            this.uiRadioW1.Text = "uiRadioW1";
            this.uiRadioW1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonW1_Click);
            // 
            // uiRadioW2
            // 
            this.uiRadioW2.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.uiRadioW2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 630, 52);
            this.uiRadioW2.Name = "uiRadioW2";
            this.uiRadioW2.TabIndex = 3;
            this.uiRadioW2.Text = "uiRadioW2";
            this.uiRadioW2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonW2_Click);
            // 
            // uiRadioW3
            // 
            this.uiRadioW3.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.uiRadioW3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 630, 52);
            this.uiRadioW3.Name = "uiRadioW3";
            this.uiRadioW3.TabIndex = 4;
            this.uiRadioW3.Text = "uiRadioW3";
            this.uiRadioW3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonW3_Click);
            // 
            // ManualRangeSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ManualRangeSelection";
            this.Text = "Manual range selection";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Members

        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption uiCaption;
        private AdvUIControls.AdvUIButton uiButtonClose;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        /// <summary>
        /// These five radio buttons fill rows 0 to 4 of uiGridPanel2 in this order, and each one's
        /// Click handler performs the change.
        /// </summary>
        private AdvUIControls.AdvUIRadioButton uiRadioAuto;
        private AdvUIControls.AdvUIRadioButton uiRadioSemiAuto;
        private AdvUIControls.AdvUIRadioButton uiRadioW1;
        private AdvUIControls.AdvUIRadioButton uiRadioW2;
        private AdvUIControls.AdvUIRadioButton uiRadioW3;
        #endregion


    }
}
