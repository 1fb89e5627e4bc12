/*
 * A combo box that lists signal names for one direction, input or output, behind a leading
 * "Disabled" entry. Setting Mode rebuilds the whole list and sets the back colour. On non-NT
 * platforms the names are read from ScaleManager after that entry. Value turns the "Disabled"
 * choice into an empty string and back. Mode must be set before Value, because Value looks items
 * up in the list that Mode builds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Garvevo;

namespace SeltaTro.Controls
{
    public class IOComboBox : ComboBox
    {
        public enum IOType
        {
            Input,
            Output
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        IOType _Mode;

        public IOType Mode
        {
            get { return _Mode; }

            set
            {
                // Items.Clear drops the current selection, so assigning Mode, even the same value
                // again, loses whatever was chosen.
                _Mode = value;

                this.Items.Clear();

                this.Items.Add("Disabled");

                if (value == IOType.Input)
                    this.BackColor = Color.White;
                else
                    this.BackColor = Color.Silver;

                // Signal names are only queried on the device (Windows CE, or this build with its
                // stand-ins); on desktop Windows the list holds just "Disabled".
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // If the query fails, the list keeps "Disabled" and any names added before the
                    // exception, and the error is only traced.
                    try
                    {
                        System.Collections.Generic.Dictionary<string, bool> sl;

                        if (value == IOType.Input)
                            sl = ScaleManager.GetInputs();
                        else
                            sl = ScaleManager.GetOutputs();

                        // Only the dictionary keys are listed, in the dictionary's enumeration
                        // order; the bool values are not used.
                        foreach (System.Collections.Generic.KeyValuePair<string, bool> kp in sl)
                            this.Items.Add(kp.Key);
                    }
                    catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex.ToString()); }
                }
            }
        }

        public string Value
        {
            get
            {
                // Index 0 is always "Disabled" once Mode has been set; any other index, including
                // -1 for no selection, returns Text.
                if (this.SelectedIndex == 0)
                    return string.Empty;
                else
                    return this.Text;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                    this.SelectedIndex = 0;
                else
                    this.SelectedIndex = Items.IndexOf(value);
            }
        }

        private System.ComponentModel.IContainer components = null;

        public IOComboBox() { InitializeComponent(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() { this.components = new System.ComponentModel.Container(); }
    }
}
