/*
 * A settings popup for a traffic light that loads persisted values from LocalSettings into fields
 * and button captions when shown, lets the operator change them, and writes them back on save.
 * ucTrafficLight_OnShown must run first, because it fills the working fields (single, out1, out2,
 * selectedPortGUID) that RefreshDisplay and ucTrafficLight_OnSave read. Most toggles keep their
 * state only in the button text until the save handler parses it. Mode is the exception:
 * btnMode_Click writes it to the settings straight away. Mode 0 drives one or two numbered
 * outputs, and mode 1 drives a port record chosen from the Ports table.
 */
using SeltaTro.Scales;
using SeltaTro.Garvevo;
using SeltaTro.Forms;
using SeltaTro.Template;
using SeltaTro.Template.Admin;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SeltaTro.Scales
{
    public partial class ucTrafficLight : Controls.PopupPanel
    {
        private IContainer components = null;

        public ucTrafficLight()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Working copies of the persisted settings, edited by the click handlers and committed
        /// only by ucTrafficLight_OnSave.
        /// </summary>
        bool single = false;
        int out1;
        int out2;
        Guid selectedPortGUID;
        string selectedPortNumber;

        /// <summary>
        /// Each click advances SINGLE → DOUBLE → TL280 → SINGLE. In mode 0 with single set, it
        /// switches to double. In mode 0 without single, it moves to mode 1. From mode 1 it returns
        /// to mode 0 with single set.
        /// </summary>
        private void btnMode_Click(object sender, EventArgs e)
        {
            if (Mode == 0)
            {
                if (single)
                    single = !single;
                else
                    Mode = 1;
            }
            else
            {
                single = true;
                Mode = 0;
            }
            RefreshDisplay();
        }

        private void ucTrafficLight_OnShown()
        {
            single = IsSinglePoint;
            out1 = Output1;
            out2 = Output2;
            selectedPortGUID = Port;

            if (OnScreen)
                btnOnScreen.Text = "ON";
            else
                btnOnScreen.Text = "OFF";

            if (AllowToggle)
                btnAllowToggle.Text = "ON";
            else
                btnAllowToggle.Text = "OFF";

            btnThreshold.Text = Threshold.ToString();
            btnScale.Text = ScaleName;

            if (DefaultState)
                btnContact.Text = "CLOSED";
            else
                btnContact.Text = "OPEN";

            if (Mode == 1)
            {
                btnMode.Text = "TL280";
                this.lblOut1.Text = "Port";
                this.lblOut2.Visible = false;
                this.btnOut2.Visible = false;
                this.btnOut1.Text = "";
            }
            RefreshDisplay();
        }

        /// <summary>
        /// Rebuilds the mode-dependent captions from Mode and the working fields. It must run after
        /// any change to them, because the buttons do not bind to the data.
        /// </summary>
        private void RefreshDisplay()
        {
            if (Mode == 0)
            {
                if (single)
                {
                    btnMode.Text = "SINGLE";
                    lblOut1.Text = "Output";
                    lblOut2.Visible = false;
                    btnOut2.Visible = false;

                }
                else
                {
                    btnMode.Text = "DOUBLE";
                    lblOut1.Text = "Red Output";
                    lblOut2.Visible = true;
                    btnOut2.Visible = true;

                }
                // An output number of 0 means no output and is shown as OFF. This matches the OFF
                // row that GetOutput offers.
                if (out1 == 0)
                    btnOut1.Text = "OFF";
                else
                    btnOut1.Text = out1.ToString();

                if (out2 == 0)
                    btnOut2.Text = "OFF";
                else
                    btnOut2.Text = out2.ToString();
            }
            else
            {
                btnMode.Text = "TL280";
                lblOut1.Text = "Port";
                lblOut2.Visible = false;
                btnOut2.Visible = false;
                // In port mode the caption comes from a Ports lookup, which also stores PortNumber
                // in the settings as a side effect.
                btnOut1.Text = GetPortNumber(selectedPortGUID);
            }
        }

        /// <summary>
        /// This only flips the caption; ucTrafficLight_OnSave turns "ON" into true.
        /// </summary>
        private void btnOnScreen_Click(object sender, EventArgs e)
        {
            if (btnOnScreen.Text == "ON")
                btnOnScreen.Text = "OFF";
            else
                btnOnScreen.Text = "ON";
        }

        private void btnAllowToggle_Click(object sender, EventArgs e)
        {
            if (btnAllowToggle.Text == "ON")
                btnAllowToggle.Text = "OFF";
            else
                btnAllowToggle.Text = "ON";
        }

        private void btnOut1_Click(object sender, EventArgs e)
        {
            if (Mode == 0)
            {
                out1 = GetOutput(out1);
            }
            else
            {
                selectedPortGUID = SelectPort();
            }
            RefreshDisplay();
        }

        private void btnOut2_Click(object sender, EventArgs e)
        {
            out2 = GetOutput(out2);
            RefreshDisplay();
        }

        /// <summary>
        /// Offers OFF plus every output reported by ScaleManager and returns the chosen integer.
        /// Default is kept if the gallery returns null.
        /// </summary>
        private int GetOutput(int Default)
        {
            using (DataTable dt = new DataTable("Items"))
            {
                dt.Columns.Add("Caption", typeof(string));
                dt.Columns.Add("Value", typeof(int));

                dt.Rows.Add("OFF", 0);

                Dictionary<string, bool> outputs = ScaleManager.GetOutputs();
                // Each output key is parsed with Convert.ToInt32, so a key that is not an integer
                // string throws here.
                foreach (string s in outputs.Keys)
                    dt.Rows.Add(s, Convert.ToInt32(s));

                object value = frmDialog.Instance.ShowGallery(dt, "Output", "Caption", "Value");
                if (value == null) return Default;
                return Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Returns the Oid of the chosen port row and remembers column 2 as its number. It returns
        /// Guid.Empty when nothing is chosen or when the chooser throws.
        /// </summary>
        private Guid SelectPort()
        {
            try
            {
                DataRow dr = PortManager.ChoosePort(selectedPortGUID);
                if (dr != null)
                {
                    selectedPortNumber = dr[2].ToString();
                    return (Guid)dr["Oid"];
                }
            }
            catch (Exception ex) { SeltaTro.Forms.ErrorDialog.ShowException(ex); }
            return Guid.Empty;
        }

        /// <summary>
        /// Looks the port up by Oid and returns its Port column as text, or empty when that column
        /// is blank or the lookup fails. The found value is also written to the PortNumber setting
        /// at once.
        /// </summary>
        private string GetPortNumber(Guid PortID)
        {
            try
            {
                DataRow dr = ZendaliaApplication.Session.FindRecord("Ports", "Oid", PortID);
                if (!String.IsNullOrEmpty(dr["Port"].ToString()))
                {
                    PortNumber = (int)dr["Port"];
                    return dr["Port"].ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// This is the static form of the same Ports lookup, for callers outside the panel. It
        /// returns null after an error has been shown.
        /// </summary>
        public static DataRow GetTrafficPortInfo(Guid PortID)
        {
            try
            {
                return ZendaliaApplication.Session.FindRecord("Ports", "Oid", PortID);
            }
            catch (Exception ex) { SeltaTro.Forms.ErrorDialog.ShowException(ex); }
            return null;
        }

        /// <summary>
        /// Commits every captioned and working value to LocalSettings. ScaleName is written before
        /// RedLight and GreenLight, so those two land in the section of the newly chosen scale.
        /// </summary>
        private void ucTrafficLight_OnSave()
        {
            AllowToggle = btnAllowToggle.Text == "ON";
            OnScreen = btnOnScreen.Text == "ON";
            IsSinglePoint = single;
            Output1 = out1;
            Output2 = out2;
            Port = selectedPortGUID;
            ScaleName = btnScale.Text;
            // This assumes the threshold caption is still numeric; it can only be changed through
            // the numeric dialog in btnThreshold_Click.
            Threshold = Convert.ToDouble(btnThreshold.Text);
            DefaultState = btnContact.Text == "CLOSED";
            RedLight = btnRed.Text;
            GreenLight = btnGreen.Text;
        }

        /// <summary>
        /// The current red and green characters are stored under the old scale's section before the
        /// scale changes. Otherwise edits made for that scale would be lost when
        /// btnScale_TextChanged reloads the captions.
        /// </summary>
        private void btnScale_Click(object sender, EventArgs e)
        {
            LocalSettings.WriteString(btnScale.Text, "RED", btnRed.Text);
            LocalSettings.WriteString(btnScale.Text, "GREEN", btnGreen.Text);
            btnScale.Text = ScaleManager.SelectScale(btnScale.Text);
        }

        /// <summary>
        /// The current caption seeds the dialog; it is replaced only when the dialog returns OK.
        /// </summary>
        private void btnThreshold_Click(object sender, EventArgs e)
        {
            double dValue = Convert.ToDouble(btnThreshold.Text);
            if (frmDialog.Instance.GetNumericValue("Threshold", ref dValue) == DialogResult.OK)
                btnThreshold.Text = dValue.ToString();
        }

        private void btnContact_Click(object sender, EventArgs e)
        {
            if (btnContact.Text == "OPEN")
                btnContact.Text = "CLOSED";
            else
                btnContact.Text = "OPEN";
        }

        /// <summary>
        /// The character sent for red is stored per scale; ucTrafficLight_OnSave writes it under
        /// ScaleName.
        /// </summary>
        private void btnRed_Click(object sender, EventArgs e)
        {
            try
            {
                string sValue = btnRed.Text;
                if (frmDialog.Instance.GetStringValue("Character", ref sValue) == DialogResult.OK)
                    btnRed.Text = sValue;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void btnGreen_Click(object sender, EventArgs e)
        {
            try
            {
                string sValue = btnGreen.Text;
                if (frmDialog.Instance.GetStringValue("Character", ref sValue) == DialogResult.OK)
                    btnGreen.Text = sValue;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Whenever the scale caption changes, including when it is loaded in
        /// ucTrafficLight_OnShown, the red and green captions are reloaded from that scale's
        /// section. They default to "r" and "g".
        /// </summary>
        private void btnScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                btnRed.Text = LocalSettings.ReadString(btnScale.Text, "RED", "r");
                btnGreen.Text = LocalSettings.ReadString(btnScale.Text, "GREEN", "g");
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }
    }
}
