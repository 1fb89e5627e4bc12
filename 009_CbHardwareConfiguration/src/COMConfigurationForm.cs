/*
 * Shows one serial port's settings as six labelled combo boxes and writes the chosen values back.
 * Init must run first. It fetches the COMConfiguration for the named port into pConfig and fills
 * each box through fill. The Save handler then copies the boxes back into pConfig, calls its Save
 * and closes the form. The grid is built in code by addRow, one label and one box per row, with
 * the description label on a last row that spans both columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;

namespace CbHardwareConfiguration
{
    /// <summary>
    /// Editor of one serial port's settings file: the values are chosen from lists and Save writes
    /// them back through COMConfiguration.Save, which makes the native service reload the port.
    /// </summary>
    internal class COMConfigurationForm : Form
    {
        /// <summary>
        /// These are the fixed choices. When the port's current value is missing from one of them,
        /// fill gives the box a new array with that value added, so these arrays themselves are
        /// never changed.
        /// </summary>
        private static readonly string[] BAUDS = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        private static readonly string[] BITS = { "7", "8" };
        private static readonly string[] PARITIES = { "None", "Odd", "Even", "Mark", "Space" };
        private static readonly string[] STOPS = { "1", "2" };
        private static readonly string[] HANDSHAKES = { "None", "XOnXOff", "RequestToSend", "RequestToSendXOnXOff" };

        private COMConfiguration pConfig;
        private AdvUIElementPanelControl uiElementPanelControl;
        private UIGridPanel uiGridPanel1;
        private AdvUICaption uiLabelCaption;
        private AdvUILabel pLblDescription;
        private AdvUIComboBox pCmbBaud, pCmbBits, pCmbParity, pCmbStop, pCmbHandshake, pCmbProtocol;
        private AdvUIButton pBtnSave;
        private AdvUIButton pBtnClose;

        public COMConfigurationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the port's settings; a value not in a list is added to it so it is kept on save.
        /// Only the line standards the port supports are offered.
        /// </summary>
        public void Init(string name)
        {
            // pConfig is set only here, and pBtnSave_Click reads it, so Init has to run before the
            // form is used.
            pConfig = Command.GetCOMConfiguration(name);
            uiLabelCaption.Text = name;
            pLblDescription.Text = pConfig.DescriptionString;
            fill(pCmbBaud, BAUDS, pConfig.Baud);
            fill(pCmbBits, BITS, pConfig.Bits);
            fill(pCmbParity, PARITIES, pConfig.Parity);
            fill(pCmbStop, STOPS, pConfig.Stop);
            fill(pCmbHandshake, HANDSHAKES, pConfig.Handshake);
            // A null SupportedList becomes an empty list, so the box then holds only the current
            // protocol, or nothing when that value is empty.
            fill(pCmbProtocol, pConfig.SupportedList ?? new string[0], pConfig.Protocol);
        }

        private static void fill(AdvUIComboBox combo, string[] values, string current)
        {
            // Example: current "14400" is not in BAUDS, so the box gets the eight rates plus
            // "14400" as a ninth entry. A null or empty current keeps the list exactly as given.
            combo.StringData = string.IsNullOrEmpty(current) || values.Contains(current) ? values : values.Concat(new[] { current }).ToArray();
            combo.SelectedValue = current;
        }

        /// <summary>
        /// Copies the chosen values and saves; nothing is written when no value changed.
        /// </summary>
        private void pBtnSave_Click(object sender, UIMouseEventArgs e)
        {
            // Where a box returns null, ?? keeps the value that was loaded, so an unselected field
            // is saved as it was read.
            pConfig.Baud = pCmbBaud.SelectedValue ?? pConfig.Baud;
            pConfig.Bits = pCmbBits.SelectedValue ?? pConfig.Bits;
            pConfig.Parity = pCmbParity.SelectedValue ?? pConfig.Parity;
            pConfig.Stop = pCmbStop.SelectedValue ?? pConfig.Stop;
            pConfig.Handshake = pCmbHandshake.SelectedValue ?? pConfig.Handshake;
            pConfig.Protocol = pCmbProtocol.SelectedValue ?? pConfig.Protocol;
            pConfig.Save();
            Close();
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each call appends one 50-unit row, so the row argument has to equal the number of rows
        /// added before it (0 to 5 here) for the label and box to land on their own row.
        /// </summary>
        private AdvUIComboBox addRow(string text, int row)
        {
            AdvUILabel label = new AdvUILabel();
            label.Text = text;
            label.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 200, 44);
            AdvUIComboBox combo = new AdvUIComboBox();
            combo.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 3, 3, 3, 3, 420, 44);
            uiGridPanel1.Children.Add(label, 0, row);
            uiGridPanel1.Children.Add(combo, 1, row);
            uiGridPanel1.Rows.Add(new GridLinePosition(50D, GridLineValueType.Absolute, true));
            return combo;
        }

        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIElementPanelControl();
            this.uiGridPanel1 = new UIGridPanel();
            this.uiLabelCaption = new AdvUICaption();
            this.pLblDescription = new AdvUILabel();
            this.pBtnSave = new AdvUIButton();
            this.pBtnClose = new AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.AutoColors = true;
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Children.Add(this.pBtnSave);
            this.uiElementPanelControl.Children.Add(this.pBtnClose);
            this.uiElementPanelControl.Dock = DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.AutoColors = true;
            this.uiLabelCaption.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Columns.Add(new GridLinePosition(200D, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 5, 45, 5, 0, 630, 360);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.pCmbBaud = addRow("Baud", 0);
            this.pCmbBits = addRow("Bits", 1);
            this.pCmbParity = addRow("Parity", 2);
            this.pCmbStop = addRow("Stop", 3);
            this.pCmbHandshake = addRow("Handshake", 4);
            this.pCmbProtocol = addRow(Localization.Resource.txt_protocol, 5);
            this.pLblDescription.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 620, 44);
            this.pLblDescription.Name = "pLblDescription";
            this.uiGridPanel1.Children.Add(this.pLblDescription, 0, 6, 2, 1);
            this.uiGridPanel1.Rows.Add(new GridLinePosition(50D, GridLineValueType.Absolute, true));
            // 
            // pBtnSave
            // 
            this.pBtnSave.AutoColors = true;
            this.pBtnSave.Layout = new ElementLayout(HAlignment.Left, VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // pBtnClose
            // 
            this.pBtnClose.AutoColors = true;
            this.pBtnClose.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.Text = "Close";
            this.pBtnClose.Click += new UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // COMConfigurationForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "COMConfigurationForm";
            this.WindowState = FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
