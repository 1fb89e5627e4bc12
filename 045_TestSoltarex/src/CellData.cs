/*
 * Shows one cell's data and lets the user change its address and coefficient. reload_dati_cella
 * reads the cell number from the label and then reads type, serial, address, coefficient and baud
 * rate through option_scale.Instance, tinting the label to show progress or failure. The SET and
 * DEF handlers write back through the set_ helpers only while SealBroken is true. They use the
 * n_cella stored by the last reload, so Label must be set and reload_dati_cella run before any
 * write.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace TestSoltarex
{
    public partial class CellData : UserControl
    {
        /// <summary>
        /// Stays 0 until reload_dati_cella parses the label, so a write before that targets cell 0.
        /// </summary>
        private byte n_cella;
        private bool _SealBroken = false;

        public CellData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Addresses 128 and above return false without touching the device, e.g. 200 is refused.
        /// Success means scrivi_indirizzo returned 1.
        /// </summary>
        private bool set_cell_no(byte ncel, byte num)
        {
            if (num >= 128)
                return false;

            option_scale.Instance.abil_prog_flash_cella(ncel, false);
            return (option_scale.Instance.scrivi_indirizzo(ncel, num) == 1);
        }

        private bool set_coef(byte ncel, float val)
        {
            // The negated comparisons also reject NaN, because every comparison with NaN is false.
            // Accepted range is (0.5, 2]: 0.5 is refused, 2 is accepted.
            if (!(val > 0.5) || !(val <= 2))
                return false;

            option_scale.Instance.abil_prog_flash_cella(ncel, false);
            return (option_scale.Instance.scrivi_coefficente(ncel, val) == 1);
        }

        private bool set_baud(byte ncel, int baud)
        {
            // Any rate other than these three returns false with no device call.
            if ((baud == 38400) || (baud == 19200) || (baud == 115200))
            {
                option_scale.Instance.abil_prog_flash_cella(ncel, false);
                return option_scale.Instance.scrivi_baud_rate_cella(ncel, baud);
            }
            return false;
        }

        public void reload_dati_cella()
        {
            try
            {
                byte[] num_ser = new byte[40];
                string matricola = "";

                // The initial label text "-" makes this throw, which the catch shows as OrangeRed.
                n_cella = Convert.ToByte(cell_no.Text);

                // Label colour: yellow while reading, BlueViolet for no cell type, Red for no
                // serial, Teal while reading fields, OrangeRed on exception. Refresh repaints at
                // once because the UI thread is busy here, and the 200 ms sleeps keep a failure
                // colour visible.
                cell_no.ForeColor = Color.Yellow;
                this.matricola.Text = "";
                this.rec_adr.Text = "";
                this.coef.Text = "";
                this.baud_cell.Text = "";
                this.Refresh();

                if (option_scale.Instance.leggi_tipo_cella(n_cella, num_ser) == 0)
                {
                    cell_no.ForeColor = Color.BlueViolet;
                    this.Refresh();
                    System.Threading.Thread.Sleep(200);
                    return;
                }
                if (!option_scale.Instance.leggi_matricola(n_cella, ref matricola))
                {
                    cell_no.ForeColor = Color.Red;
                    this.Refresh();
                    System.Threading.Thread.Sleep(200);
                    return;
                }

                cell_no.ForeColor = Color.Teal;
                this.Refresh();

                byte nadr;
                nadr = option_scale.Instance.leggi_indirizzo(n_cella);

                // The buffer is reused; when the call returns 7, byte 6 overrides the address read
                // just before.
                int err = option_scale.Instance.leggi_statocel_realadr(n_cella, num_ser);
                if (err == 7)
                    nadr = num_ser[6];

                // Returns before filling any field, so the serial stays empty and Exist reports
                // false.
                if (nadr > 127)
                    return;

                rec_adr.Text = Convert.ToString(nadr);

                this.matricola.Text = matricola;

                float coeff;
                coeff = option_scale.Instance.leggi_coefficente(n_cella);
                // The "NaN" text is checked by btnChangeNumber_Click. Invariant culture writes a
                // dot, which btnChangeCoeff_Click parses back the same way.
                if (Single.IsNaN(coeff))
                    this.coef.Text = "NaN";
                else
                    this.coef.Text = Convert.ToString(coeff, CultureInfo.InvariantCulture);

                this.baud_cell.Text = Convert.ToString(option_scale.Instance.leggi_baud_rate_cella(n_cella));
            }
            catch
            {
                cell_no.ForeColor = Color.OrangeRed;
                this.Refresh();
            }
        }

        public string Label
        {
            get
            {
                return cell_no.Text;
            }
            set
            {
                cell_no.Text = value;
            }
        }

        /// <summary>
        /// After confirmation, resets the cell to address 0, coefficient 1 and 38400 baud. The
        /// boxes show the new values whatever the writes return.
        /// </summary>
        private void default_button_Click(object sender, EventArgs e)
        {
            if (!_SealBroken)
                return;

            DialogResult resu = MessageBox.Show("Are you sure?", "Alert!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (resu == DialogResult.No)
                return;

            coef.Text = "1";
            rec_adr.Text = "0";
            set_cell_no(n_cella, 0);
            set_coef(n_cella, 1);
            set_baud(n_cella, 38400);
        }

        private void btnChangeNumber_Click(object sender, EventArgs e)
        {
            if (!_SealBroken)
                return;

            ScaleNum n = new ScaleNum(this.rec_adr.Text, "SET CELL NUMBER", false);
            DialogResult resu = n.ShowDialog();
            if (resu != System.Windows.Forms.DialogResult.OK)
                return;

            DialogResult resu1 = MessageBox.Show("Are you sure?", "Alert!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (resu1 == DialogResult.No)
                return;

            try
            {
                // Non-numeric text or a value over 255 throws and is shown in a message box.
                // Values 128 to 255 reach set_cell_no, which refuses them although the box already
                // shows them.
                rec_adr.Text = n.result;
                if (rec_adr.TextLength > 0)
                {
                    byte num_adr = Convert.ToByte(rec_adr.Text);
                    set_cell_no(n_cella, num_adr);
                }
                // A coefficient that read as NaN is replaced with 1 along with the address change.
                if (coef.Text == "NaN")
                    set_coef(n_cella, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// True once a reload has displayed a serial number.
        /// </summary>
        public bool Exist { get { return !String.IsNullOrEmpty(matricola.Text); } }
        /// <summary>
        /// The getter reports only matricola's state. The setter toggles the child controls but not
        /// cell_no or the control itself.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return matricola.Enabled;
            }
            set
            {
                matricola.Enabled = value;
                rec_adr.Enabled = value;
                btnChangeCoeff.Enabled = value;
                btnChangeNumber.Enabled = value;
                coef.Enabled = value;
                baud_cell.Enabled = value;
                default_button.Enabled = value;
            }
        }

        private void btnChangeCoeff_Click(object sender, EventArgs e)
        {
            if (!_SealBroken)
                return;

            ScaleNum n = new ScaleNum(this.coef.Text, "SET COEFFICIENT", true);
            DialogResult resu = n.ShowDialog();
            if (resu != System.Windows.Forms.DialogResult.OK)
                return;

            DialogResult resu1 = MessageBox.Show("Are you sure to apply the new coefficient?", "Alert!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // Anything other than Yes cancels.
            if (resu1 != DialogResult.Yes)
                return;
            try
            {
                coef.Text = n.result;
                if (!String.IsNullOrEmpty(coef.Text))
                {
                    // Parsed with invariant culture, so "1.05" needs a dot on any locale. Values
                    // outside (0.5, 2] are refused by set_coef but stay displayed.
                    float val = Convert.ToSingle(coef.Text, CultureInfo.InvariantCulture);
                    set_coef(n_cella, val);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public bool SealBroken
        {
            get
            {
                return _SealBroken;
            }
            set
            {
                _SealBroken = value;
            }
        }
        
        /// <summary>
        /// Swallows every key press, so these boxes change only through code or the ScaleNum
        /// dialogs.
        /// </summary>
        private void delete_char_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
