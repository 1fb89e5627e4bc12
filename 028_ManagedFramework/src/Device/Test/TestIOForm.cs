/*
 * Builds one coloured button per input and output name from IOManager, lays the buttons out in two
 * 12-column by 4-row grids by parsing each name into a row and column, and keeps their colours in
 * step with the IO state. Input buttons only display state and are refreshed from StatusChanged
 * events. Clicking an output button toggles that output. The constructor turns on
 * IOManager.TestMode and subscribes to StatusChanged; OnClosing turns test mode off and
 * unsubscribes, so test mode stays on until this form closes.
 */
using AdvUIControls;
using AdvUIControls.Drawing;
using ManagedFramework.Device.IO;
using ManagedFramework.Localization.Resources;
using Renvaren.UIElements;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Log;

namespace ManagedFramework.Device.Test
{
    public class TestIOForm : AdvUIForm
    {
        private IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControl;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AdvUICaption uiCaption;
        private UIGridPanel uiGridPanel1;
        private AdvUILabel lblInput;
        private AdvUILabel lblOutput;
        private UIGridPanel uiInputGrid;
        private UIGridPanel uiOutputGrid;


        public TestIOForm()
        {
            InitializeComponent();

            initResources();

            DesignButtons();

            // TestMode is cleared only in OnClosing.
            IOManager.TestMode = true;
            IOManager.StatusChanged += IOManager_StatusChanged;
        }

        private void initResources()
        {
            lblInput.Text = Resource.lblInput;
            lblOutput.Text = Resource.lblOutput;

            uiButtonClose.Text = Resource.uiButtonClose;
        }

        /// <summary>
        /// Reverses the two constructor steps before the base class handles closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            IOManager.TestMode = false;
            IOManager.StatusChanged -= IOManager_StatusChanged;

            base.OnClosing(e);
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Layout is suspended while every button is added, then resumed once at the end.
        /// </summary>
        private void DesignButtons()
        {
            uiElementPanelControl.SuspendElementLayout();

            List<String> inputs = IOManager.InputList();
            List<String> outputs = IOManager.OutputList();

            foreach (String item in inputs)
            {
                AddInputButton(item);
            }

            foreach (String item in outputs)
            {
                AddOutputButton(item);
            }

            uiElementPanelControl.ResumeElementLayout(false);
        }

        /// <summary>
        /// Matches IOManager_StatusChanged so that Invoke can call it again on the UI thread.
        /// </summary>
        private delegate void GraphicDelegate(string ID, bool Status);

        /// <summary>
        /// The "IN" name prefix is what GetInputButton searches for. IsHitTestVisible is false, so
        /// these buttons take no clicks.
        /// </summary>
        private void AddInputButton(String number)
        {
            int row = GetNRiga(number);
            int column = GetNColonna(number);

            AdvUIButton newButton = new AdvUIButton();

            uiInputGrid.Children.Add(newButton, column, row);

            newButton.AutoColors = false;
            newButton.Font = new Font("Roboto", 12, FontStyle.Bold);
            newButton.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 1, 1, 1, 1, 50, 34);
            newButton.Name = "IN" + number;
            newButton.Text = number;
            newButton.IsHitTestVisible = false;

            SetButton(newButton, IOManager.GetInput(number));
        }

        /// <summary>
        /// The "OUT" prefix is exactly three characters, which Output_Click strips with
        /// Substring(3) to get the IO number back.
        /// </summary>
        private void AddOutputButton(String number)
        {
            int row = GetNRiga(number);
            int column = GetNColonna(number);

            AdvUIButton newButton = new AdvUIButton();

            uiOutputGrid.Children.Add(newButton, column, row);

            newButton.AutoColors = false;
            newButton.Font = new Font("Roboto", 12, FontStyle.Bold);
            newButton.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 1, 1, 1, 1, 50, 34);
            newButton.Name = "OUT" + number;
            newButton.Text = number;
            newButton.Click += Output_Click;

            SetButton(newButton, IOManager.GetOutput(number));
        }

        /// <summary>
        /// The first character of a name longer than one character is the row, e.g. "23" gives row
        /// 2. One-character names go to row 0. A non-digit makes Convert.ToInt32 throw a
        /// FormatException.
        /// </summary>
        private Int32 GetNRiga(string number)
        {
            if (number.Length <= 1)
            {
                return 0;
            }

            return Convert.ToInt32(number.Substring(0, 1));
        }

        /// <summary>
        /// The column is the rest of the name minus one: "23" gives 2, "7" gives 6 and "112" gives
        /// 11, the last of the 12 grid columns.
        /// </summary>
        private Int32 GetNColonna(string number)
        {
            if (number.Length <= 1)
            {
                return Convert.ToInt32(number) - 1;
            }

            return Convert.ToInt32(number.Substring(1)) - 1;
        }

        /// <summary>
        /// Only AdvUIButton senders are handled, and the output number is taken from the button's
        /// name.
        /// </summary>
        private void Output_Click(object sender, UIMouseEventArgs e)
        {
            if (sender is AdvUIButton)
            {
                AdvUIButton uiButton = (AdvUIButton)sender;

                String uiButtonName = uiButton.Name.Substring(3);

                // The output is toggled by writing the inverse of its current value. After a 50 ms
                // pause the output is read again, so the colour follows the value IOManager
                // reports rather than the one requested.
                IOManager.SetOutput(uiButtonName, !IOManager.GetOutput(uiButtonName));

                Thread.Sleep(50);

                SetButton(uiButton, IOManager.GetOutput(uiButtonName));
            }
        }

        /// <summary>
        /// Events arriving off the UI thread are sent back through Invoke. Only input buttons are
        /// looked up, so an unknown ID gives null and is ignored. Any exception is logged rather
        /// than thrown out of the handler.
        /// </summary>
        private void IOManager_StatusChanged(String ID, bool Status)
        {
            if (InvokeRequired)
            {
                this.Invoke(new GraphicDelegate(IOManager_StatusChanged), ID, Status);
                return;
            }

            try
            {
                AdvUIButton uiButton = GetInputButton(ID);

                if (uiButton != null)
                {
                    SetButton(uiButton, Status);
                }

            }
            catch (Exception ex)
            { LogFile.ShowError(ex); }
        }

        /// <summary>
        /// Does a linear search by exact name, in the input grid first and then the output grid,
        /// and returns null when nothing matches.
        /// </summary>
        private AdvUIButton GetButton(String name)
        {
            for (int i = 0; i < uiInputGrid.Children.Count; i++)
            {
                if (uiInputGrid.Children[i] is AdvUIButton && ((AdvUIButton)uiInputGrid.Children[i]).Name == name)
                {
                    return (AdvUIButton)uiInputGrid.Children[i];
                }
            }

            for (int i = 0; i < uiOutputGrid.Children.Count; i++)
            {
                if (uiOutputGrid.Children[i] is AdvUIButton && ((AdvUIButton)uiOutputGrid.Children[i]).Name == name)
                {
                    return (AdvUIButton)uiOutputGrid.Children[i];
                }
            }

            return null;
        }

        private AdvUIButton GetOutputButton(String number)
        {
            return GetButton("OUT" + number);
        }

        private AdvUIButton GetInputButton(String number)
        {
            return GetButton("IN" + number);
        }

        /// <summary>
        /// DarkRed means on and DarkGray means off. The text colour is derived from the form's
        /// BackColor.
        /// </summary>
        private void SetButton(AdvUIButton button, Boolean state)
        {
            button.MaterialBackColor = state ? Color.DarkRed : Color.DarkGray;
            button.ForeColor = ColorSet.IdealTextColor(BackColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.lblInput = new AdvUIControls.AdvUILabel();
            this.lblOutput = new AdvUIControls.AdvUILabel();
            this.uiInputGrid = new Renvaren.UIElements.UIGridPanel();
            this.uiOutputGrid = new Renvaren.UIElements.UIGridPanel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Children.Add(this.uiCaption);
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
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "IO";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.lblInput, 0, 0);
            this.uiGridPanel1.Children.Add(this.lblOutput, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiInputGrid, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiOutputGrid, 0, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 60, 630, 375);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 9;
            // 
            // lblInput
            // 
            this.lblInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 40);
            this.lblInput.Name = "lblInput";
            this.lblInput.Text = "INPUT LIST";
            // 
            // lblOutput
            // 
            this.lblOutput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 40);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.TabIndex = 1;
            this.lblOutput.Text = "OUTPUT LIST";
            // 
            // uiInputGrid
            // 
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 147);
            this.uiInputGrid.Name = "uiInputGrid";
            this.uiInputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiInputGrid.TabIndex = 2;
            // 
            // uiOutputGrid
            // 
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 147);
            this.uiOutputGrid.Name = "uiOutputGrid";
            this.uiOutputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiOutputGrid.TabIndex = 3;
            // 
            // TestIOForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TestIOForm";
            this.Text = "Tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
    }
}
