/*
 * Reads and changes the settings of one scale board over a serial port. The chosen scale letter
 * picks a COM port, the baud rate comes from that port's config file, and the board is searched
 * for at addresses 1 to 9. RefreshData is the central step: the constructor, the REFRESH button,
 * the firmware upgrade and the number change all call it. It leaves
 * option_scale.Instance.selected_scale on the board it found, and the later reads, writes and the
 * upgrade command all use that address. The upgrade and the BACK button release the port through
 * option_bil.unsel_scale, and RefreshData selects it again.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.ComponentModel;


namespace TestSoltarex
{
    public partial class Scales : Form
    {
        /// <summary>
        /// Lets RefreshData call UpdatePanel through Control.Invoke, which needs the window handle
        /// created in the constructor.
        /// </summary>
        delegate void UpdatePanelDelegate(bool btnState);

        /// <summary>
        /// Stores the ScaleID given to RefreshData so that later refreshes pass it back. The port
        /// itself is chosen from comboScale.SelectedIndex, not from this value.
        /// </summary>
        int pCurrentScale;

        /// <summary>
        /// A null isPrivitec100 is treated like false, so only scales A and B are offered.
        /// </summary>
        public Scales(bool? isPrivitec100)
        {
            InitializeComponent();
            // The window handle must exist before RefreshData updates a button through Invoke.
            CreateHandle();
            // With true, the list grows to four letters, so SelectedIndex can reach 3 and
            // RefreshData can pick COM10 or COM11.
            if (isPrivitec100!=null&&(bool)isPrivitec100)
            {
                // only 'A','B','C','D' scales
                comboScale.Items.Add("C");
                comboScale.Items.Add("D");
            }
            // default : A
            this.comboScale.SelectedIndex = 0;
            // Index 0 is 38400. RefreshData overwrites this when the port's config file has a BAUD
            // line.
            this.comboSpeed.SelectedIndex = 0;
            // The first scan runs inside the constructor, so the form opens only after addresses 1
            // to 9 have been queried.
            RefreshData(0);
        }

        void UpdatePanel(bool btnState)
        {
            buttonDigitalCells.Enabled = btnState;
        }

        private void RefreshData(int ScaleID)
        {
            // nasconde i comandi GUI
            byte[] OptionsBuf = new byte[40];
            int length;
            int ser_nbr_empty = 0;
            int current_scale_found = 0;

            // Every action button starts hidden; only the outcome of the scan below shows them
            // again.
            buttonDigitalCells.Hide();
            buttonChangeScaleNum.Hide();
            buttonInitialize.Hide();
            buttonUpgrade.Hide();

            // inizializza i campi
            ser_nbr.Text = "- - -";
            ver_rel.Text = "- - -";
            init_response.Text = "";
            dip_switch.Text = "- - -";

            // Whatever is stored here is handed back by the upgrade and number-change handlers on
            // their refresh.
            pCurrentScale = ScaleID;
            // Select the Scale to configure
            byte comnumber;
            // Each index maps to one COM port and its connector label. With no selection (index
            // -1), the default case returns after the fields have already been cleared, and no
            // port is selected.
            switch (comboScale.SelectedIndex)
            {
                default:
                    return;
                case 0:
                    {
                        textCom.Text = "COM2 (CN13)";
                        comnumber = 2;
                        // Set to 1 in every case, so the scan below takes the first address that
                        // answers.
                        ser_nbr_empty = 1;  
                        break;
                    }
                case 1:
                    {
                        textCom.Text = "COM3 (CN15)";
                        comnumber = 3;
                        ser_nbr_empty = 1;
                        break;
                    }
                case 2:
                    {                        
                        textCom.Text = "COM10 (CN16)";
                        comnumber = 10;
                        ser_nbr_empty = 1;
                        break;
                    }
                case 3:
                    {
                        textCom.Text = "COM11 (CN14)";
                        comnumber = 11;
                        ser_nbr_empty = 1;
                        break;
                    }
            }
            #region work


            try
            {
                // The config path includes the port number; for example, index 1 opens
                // "_com3.txt".
                using (StreamReader sr = File.OpenText("/flashdisk/public/nativeframework/config/_com" + comnumber + ".txt"))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // The first line containing BAUD, in any letter case, wins. "BAUD=115200;"
                        // splits on '=' and ';' into "BAUD", "115200" and "", so element 1 gives
                        // the speed.
                        if (line.ToUpper().Contains("BAUD"))
                        {
                            string[] parti = line.Split(new char[] { '=', ';' });
                            comboSpeed.Text = parti[1].Trim();
                            break;
                        }
                    }
                }
            }
            catch
            {
            }



            // comboSpeed.Text must hold an integer here. This call sits outside the try, so
            // Convert.ToInt32 throws on other text.
            option_bil.Instance.sel_scale(comnumber, Convert.ToInt32(comboSpeed.Text));


            // Each address is written to selected_scale before it is read. After a miss on all
            // nine, selected_scale is left at 9.
            for (byte scale_count = 1; scale_count <= 9; scale_count++)
            {
                option_scale.Instance.selected_scale = scale_count;
                if ((length = option_scale.Instance.leggi_serial_number(OptionsBuf)) > 0)
                {
                    if (ser_nbr_empty == 1)
                    {
                        current_scale_found = scale_count;
                        ser_nbr.Text = Encoding.ASCII.GetString(OptionsBuf, 0, length);
                        // A stored serial longer than 4 characters locks the box; a shorter or
                        // blank one can still be typed in and written.
                        ser_nbr.ReadOnly = ser_nbr.TextLength > 4;
                        break;
                    }
                    ser_nbr_empty--;
                }
            }

            if (current_scale_found != 0)
            {
                buttonTestScale.Show();
                buttonChangeScaleNum.Show();
                buttonInitialize.Show();
                buttonUpgrade.Show();
                buttonDigitalCells.Show();
                scale_no.Text = current_scale_found.ToString();
                init_response.Text = "CONNECTED";

                // DIP-SWITCH
                length = option_scale.Instance.leggi_dip_switch(OptionsBuf);
                // At least two bytes are needed because the first two are tested. "11" in those
                // positions unlocks the scale number box.
                if (length > 1)
                {
                    dip_switch.Text = Encoding.ASCII.GetString(OptionsBuf, 0, length);
                    if (OptionsBuf[0] == '1' && OptionsBuf[1] == '1')
                        scale_no.Enabled = true;
                    else
                        scale_no.Enabled = false;
                }

                // VERSIONE PROGRAMMA
                if ((length = option_scale.Instance.leggi_firmware_release(OptionsBuf)) > 0)
                {
                    ver_rel.Text = Encoding.ASCII.GetString(OptionsBuf, 0, length);
                    // Only these three firmware codes enable the digital-cell test. Any other
                    // release disables it, though the button stays visible.
                    if (ver_rel.Text.Contains("491040") || 
                        ver_rel.Text.Contains("491020") ||
                        ver_rel.Text.Contains("491059"))
                    {
                        buttonDigitalCells.Invoke(new UpdatePanelDelegate(UpdatePanel), new object[] {true});
                    }
                    else
                    {
                        buttonDigitalCells.Invoke(new UpdatePanelDelegate(UpdatePanel), new object[] {false});
                    }
                }
            }
            else
            {
                // When no board answers, only the firmware upgrade is still offered, and the scale
                // number box shows 1 and can be edited.
                buttonTestScale.Hide();
                buttonDigitalCells.Hide();
                buttonChangeScaleNum.Hide();
                buttonInitialize.Hide();
                buttonUpgrade.Show();
                scale_no.Enabled = true;
                scale_no.Text = "1";
                dip_switch.Text = "--";
                ser_nbr.Text = "";
                ver_rel.Text = "";
            }
            #endregion
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            RefreshData(0);
        }


        private void serialnumber_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Ten characters match the Pyywwnnnnc pattern on the label. Any other length
                // replaces the text with "n.v." and writes nothing.
                if (this.ser_nbr.TextLength == 10)
                {
                    byte[] buffer = Encoding.ASCII.GetBytes(ser_nbr.Text);
                    option_scale.Instance.scrivi_serial_number(buffer);
                    // Disabling the box stops a second write until the form is refreshed.
                    this.ser_nbr.Enabled = false;
                }
                else
                    ser_nbr.Text = "n.v.";
            }
        }


        private void upg_button_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to upgrade the scale firmware?", "Upgrade scale firmware", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    #region work
                    // disable com port on watCom
                    option_bil.Instance.unsel_scale();

                    // The firmware file name comes from the first six characters of the release.
                    // For example, "491040-02" gives "491040" and then "491040.S19". Shorter text
                    // or any non-letter, non-digit character stops the upgrade.
                    string filename = ver_rel.Text.Length >= 6 ? ver_rel.Text.Substring(0, 6) : ver_rel.Text;
                    bool plainName = true;
                    foreach (char ch in filename)
                        if (!char.IsLetterOrDigit(ch))
                            plainName = false;
                    if (filename.Length < 6 || !plainName)
                    {
                        MessageBox.Show("Firmware name unknown...");
                        return;
                    }
                    filename = filename + ".S19";

                    // With scale address 1 on COM2 at 38400, the arguments become: /c
                    // "\FlashDisk\Public\Utility\bil_loader.exe" 491040.S19 "\USB HD\\" 1 COM2
                    // 38400.
                    string command = "/c \"\\FlashDisk\\Public\\Utility\\bil_loader.exe\" ";
                    command += filename + " ";

                    command += @"""\USB HD\\"" ";
                    command += string.Format("{0} ", option_scale.Instance.selected_scale);
                    // The port name is taken back from the text RefreshData wrote into textCom.
                    if (textCom.Text.ToUpper().Contains("COM2"))
                    {
                        command += "COM2 ";
                    }
                    else if (textCom.Text.ToUpper().Contains("COM3"))
                    {
                        command += "COM3 ";
                    }
                    else if (textCom.Text.ToUpper().Contains("COM10"))
                    {
                        command += "COM10 ";
                    }
                    else if (textCom.Text.ToUpper().Contains("COM11"))
                    {
                        command += "COM11 ";
                    }
                    else
                    {
                        MessageBox.Show("COM port unknown!");
                        return;
                    }
                    int speed;
                    if (!int.TryParse(comboSpeed.Text.Trim(), out speed))
                    {
                        MessageBox.Show("Baud rate unknown!");
                        return;
                    }
                    command += string.Format("{0}", speed);
                    if (filename == "491059.S19")
                    {
                        //SPECIAL COMMAND TO INHIBIT PARITY
                        command += " NO_PAR";
                    }

                    // WaitForExit blocks the UI thread until the loader exits, so the form does
                    // not respond during the upgrade.
                    Process p = Process.Start("cmd", command);
                    p.WaitForExit();

                    MessageBox.Show("Update Finished!", "Upgrade scale firmware", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    #endregion
                }
                catch (Exception err)
                {
                    Console.Error.WriteLine(err.Message);
                }
                finally
                {
                    // Runs on success, on error and on each early return, so the port released by
                    // unsel_scale is selected again and the fields are read back.
                    RefreshData(pCurrentScale);
                }
            }
        }

        private void init_button_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure?", "Scale reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The board is reset only after a successful parameter init; on failure it is left
                // as it is.
                if (option_scale.Instance.init_scale_param())
                {
                    MessageBox.Show("Init ok");
                    option_scale.Instance.reset_scale();
                }
                else
                {
                    MessageBox.Show("Init error");
                }
            }
        }

        private void button_test_Click(object sender, EventArgs e)
        {
            ScaleDiag scaleForm = new ScaleDiag();
            scaleForm.ShowDialog();
        }

        private void buttonDigitalCells_Click(object sender, EventArgs e)
        {
            // Refresh repaints at once because the CellsDiag constructor runs next on this thread,
            // before any normal paint message is handled.
            buttonDigitalCells.Text = "WAIT...";
            buttonDigitalCells.Refresh();
            CellsDiag cellForm = new CellsDiag();
            buttonDigitalCells.Text = "TEST DIGITAL CELLS";
            buttonDigitalCells.Refresh();
            cellForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            cellForm.Dispose();
        }

        private void buttonChangeScaleNum_Click(object sender, EventArgs e)
        {
            ScaleNum scaleNumberForm = new ScaleNum(scale_no.Text, "SET SCALE BOARD NUMBER", false);
            DialogResult dr = scaleNumberForm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (scaleNumberForm.result.Length == 0)
                    MessageBox.Show("invalid value!");
                else
                {
                    // Convert.ToInt16 throws when the result is not a number in the Int16 range.
                    int num = Convert.ToInt16(scaleNumberForm.result);
                    if (option_scale.Instance.scrivi_scale_number(num))
                        option_scale.Instance.reset_scale();
                    // The pause gives the board time after the reset call, before the message
                    // appears.
                    Thread.Sleep(200);
                    MessageBox.Show("Reset the scale board/s");
                    this.Close();
                }
                // This line runs in both branches: after an empty value and after a write.
                RefreshData(pCurrentScale);
            }
        }

        private void buttonExit_Click_1(object sender, EventArgs e)
        {
            // Releases the port selected by RefreshData before the form closes.
            option_bil.Instance.unsel_scale();
            this.Close();
        }
    }
}
