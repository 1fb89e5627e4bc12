/*
 * Runs a full-screen diagnostic form for up to 16 cells of a scale, reached through the
 * option_scale singleton. The constructor opens a GPIO handle. The first Activated event reads the
 * seal and diagnostic settings, then loads the cell rows. When the "BILAN"/"LEGALE" parameter is
 * "SI", a thread-pool timer polls GPIO pin 184 every 500 ms and posts the level to the UI thread.
 * The buttons reload the rows, reset cells and scale, change and restore the stored baud rate, and
 * program a baud rate into each cell. sealLock and sealStopped keep the timer callback from acting
 * once the exit button has run.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace TestSoltarex
{
    public class CellsDiag : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handle from Gpio_Init, opened in the constructor and used by every timer tick; Dispose
        /// closes and deinitialises it.
        /// </summary>
        IntPtr hGpio = IntPtr.Zero;
        /// <summary>
        /// Taken by both the timer callback and buttonExit_Click, so the stop flag and a GPIO read
        /// never interleave.
        /// </summary>
        private readonly object sealLock = new object();
        private bool sealStopped;

        /// <summary>
        /// CellsDiag class constructor
        /// </summary>
        public CellsDiag()
        {
            // Runs before the GPIO calls so every designer control exists by the time Activated
            // can fire.
            InitializeComponent();

            // The GPIO handle must be open before the first activation starts the timer, because
            // each tick uses it.
            hGpio = gpioTDX.Gpio_Init(null);
            gpioTDX.Gpio_Open(hGpio);

            // Detached again at the end of the handler, so the setup below runs only on the first
            // activation.
            Activated += new EventHandler(CellsDiag_Activated);
        }

        /// <summary>
        /// Disable cells data controls
        /// </summary>
        private void DisableCellsData()
        {
            // Called before a reload so rows above the reported cell count stay disabled;
            // refresh_cells_data enables only rows 1..nCelle whose Exist is true.
            dati_cella1.Enabled = false;
            dati_cella2.Enabled = false;
            dati_cella3.Enabled = false;
            dati_cella4.Enabled = false;
            dati_cella5.Enabled = false;
            dati_cella6.Enabled = false;
            dati_cella7.Enabled = false;
            dati_cella8.Enabled = false;
            dati_cella9.Enabled = false;
            dati_cella10.Enabled = false;
            dati_cella11.Enabled = false;
            dati_cella12.Enabled = false;
            dati_cella13.Enabled = false;
            dati_cella14.Enabled = false;
            dati_cella15.Enabled = false;
            dati_cella16.Enabled = false;
        }

        /// <summary>
        /// Initialize the cell form
        /// </summary>
        private void CellsDiag_Activated(object sender, EventArgs e)
        {

            // Forces a repaint before the parameter reads and GPIO setup, which run on the UI
            // thread.
            this.Update();

            // inizializza e legge lo stato del sigillo metrologico
            timerSeal = new System.Threading.Timer(new System.Threading.TimerCallback(timerSealEvent), null, Timeout.Infinite, Timeout.Infinite);
            // The timer is created stopped (Infinite due time and period). It is started, with a
            // 500 ms delay and a 500 ms period, only in the "SI" case. In any other case the seal
            // is never polled, and every row is marked SealBroken at once.
            if (option_scale.Instance.leggi_parametro_bilancia("BILAN","LEGALE").ToUpper() == "SI")
            { 
              timerSeal.Change(500, 500);
            }
            else
            {
                labelSeal.BackColor = Color.SlateBlue;
                dati_cella1.SealBroken = true;
                dati_cella2.SealBroken = true;
                dati_cella3.SealBroken = true;
                dati_cella4.SealBroken = true;
                dati_cella5.SealBroken = true;
                dati_cella6.SealBroken = true;
                dati_cella7.SealBroken = true;
                dati_cella8.SealBroken = true;
                dati_cella9.SealBroken = true;
                dati_cella10.SealBroken = true;
                dati_cella11.SealBroken = true;
                dati_cella12.SealBroken = true;
                dati_cella13.SealBroken = true;
                dati_cella14.SealBroken = true;
                dati_cella15.SealBroken = true;
                dati_cella16.SealBroken = true;
                labelSeal.Text = "NO SEAL";
            }

            // Check the availability of cell diagnostic
            string CellDiag = option_scale.Instance.leggi_parametro_bilancia("DIAG","EN_DIAG_CMA");
            // An empty value leaves the checkbox as the designer set it. Any non-empty value makes
            // it visible, and only "SI" (case-insensitive) checks it and sets cell_diag_enable.
            if (CellDiag.Length > 0)
            {
                checkBox_diag_enable.Visible = true;
                if (CellDiag.ToUpper() == "SI")
                {
                    cell_diag_enable = true;
                    checkBox_diag_enable.Checked = true;
                }
            }

            this.Update();

            // Loads scale and cell data immediately, on the UI thread, before the handler detaches
            // itself.
            button_reload_Click(null, null);
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor.
            Activated -= new EventHandler(CellsDiag_Activated);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The GPIO handle is
            // closed and then deinitialised on every call, the reverse of the Init/Open order in
            // the constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            gpioTDX.Gpio_Close(hGpio);
            gpioTDX.Gpio_Deinit(hGpio);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Interrogazione stato sigillo hw
        /// il valore di ritorno sarà uno in caso di sigillo metrologico rotto
        /// </summary>
        private void timerSealEvent(object state)
        {
            lock (sealLock)
            {
                if (sealStopped)
                    return;

                // Pin 184 is reconfigured as an input on every tick rather than once, so each read
                // starts from a known configuration.
                gpioTDX.uIo Gpio = new gpioTDX.uIo();
                Gpio.Gpio.nr = 184;
                Gpio.Gpio.tp = gpioTDX.tIoType.ioInput;
                gpioTDX.Gpio_ConfigureAsGpio(hGpio, Gpio);

                object[] imgParams = new object[1];
                // A low level is reported as true (seal broken), a high level as false.
                if (gpioTDX.Gpio_GetLevel(hGpio, Gpio) == gpioTDX.tIoLevel.ioLow)
                {
                    imgParams[0] = true;
                }
                else
                {
                    imgParams[0] = false;
                }

                // The level is packed into an object array because Control.BeginInvoke passes
                // arguments that way to the bool delegate.
                UpdateSealDelegate Giglio = new UpdateSealDelegate(UpdateSeal);
                // The timer callback runs on a thread-pool thread, so the label and cell controls are
                // updated through BeginInvoke on the UI thread. The call does not wait for UpdateSeal.
                if (this.InvokeRequired)
                    this.BeginInvoke(Giglio, imgParams);
                else
                    UpdateSeal((bool)imgParams[0]);
            }
        }

        /// <summary>
        /// Update the seal label and seal states
        /// </summary>
        private void UpdateSeal(bool sealBroke)
        {
            // Only a true value changes anything: the label turns green and all 16 rows get
            // SealBroken = true. Nothing in this form sets SealBroken back to false, so a later
            // high level leaves the display as it was.
            if (sealBroke)
            {
                labelSeal.BackColor = Color.Green;
                dati_cella1.SealBroken = true;
                dati_cella2.SealBroken = true;
                dati_cella3.SealBroken = true;
                dati_cella4.SealBroken = true;
                dati_cella5.SealBroken = true;
                dati_cella6.SealBroken = true;
                dati_cella7.SealBroken = true;
                dati_cella8.SealBroken = true;
                dati_cella9.SealBroken = true;
                dati_cella10.SealBroken = true;
                dati_cella11.SealBroken = true;
                dati_cella12.SealBroken = true;
                dati_cella13.SealBroken = true;
                dati_cella14.SealBroken = true;
                dati_cella15.SealBroken = true;
                dati_cella16.SealBroken = true;
            }
        }

        /// <summary>
        /// Signature matches UpdateSeal so it can be posted with BeginInvoke from the timer thread.
        /// </summary>
        private delegate void UpdateSealDelegate(bool sealBroke);

        /// <summary>
        /// Attempt to detect cell rediscovery request until it completes
        /// </summary>
        private void attesa_fine_ricerca(bool vis)
        {
            // valore and valore2 only receive outputs of leggi_pesi_status; only valore3 is
            // tested.
            float valore = 0f;
            float valore2 = 0f;
            long valore3 = 0L;

            // Loop bound. The post-decrement check passes for 30 down to 1, so the body runs at
            // most 31 times, about 31 s with the 1 s sleep. The countdown shows 30 down to 00.
            int maxwait = 30;

            do
            {
                option_scale.Instance.leggi_pesi_status(ref valore, ref valore2, ref valore3);
                // The wait ends as soon as bit 0x400000 of the status word is clear. Otherwise it
                // ends when bit 0 of the digital scale state is set. Both are re-read on every
                // pass.
                if ((valore3 & 0x400000) == 0)
                    break;

                valore3 = option_scale.Instance.leggi_stato_bilancia_digitale();
                if ((valore3 & 1) != 0)
                    break;

                if (vis == true)
                {
                    // Only the reset path passes vis = true. Refresh forces the new text to paint,
                    // because this loop blocks the UI thread.
                    button_reset.Text = String.Format("REBOOT...({0:D2}S)", maxwait);
                    button_reset.Refresh();
                }

                System.Threading.Thread.Sleep(1000);
            }
            while (maxwait-- > 0);
        }

        /// <summary>
        /// Update the baudeate and expected number of cells
        /// </summary>
        private void refresh_scale_data()
        {
            // The first byte of this 40-byte buffer is taken as the cell count. A non-positive
            // return falls back to 8 cells.
            byte[] celle_stato = new byte[40];

            // Waits first, so the cell count is not read while the status bit polled in
            // attesa_fine_ricerca is set.
            attesa_fine_ricerca(false);
            if (option_scale.Instance.leggi_ncelle_statobil(celle_stato) > 0)
                nCelle = celle_stato[0];
            else
                nCelle = 8;

            this.baud_new_value.Text = option_scale.Instance.leggi_parametro_bilancia("BILAN", "BAUD");
            // Baud_rate is filled only while empty, so it keeps the first baud read in this form's
            // life. RESTORE writes that value back after later changes, which update only
            // baud_new_value.
            if (this.Baud_rate.TextLength == 0)
                this.Baud_rate.Text = this.baud_new_value.Text;
        }

        /// <summary>
        /// Update the data for each cell
        /// </summary>
        private void refresh_cells_data()
        {
            // For each i from 1 to nCelle, the matching row reloads and is enabled only if Exist
            // is true. With nCelle 0 no row is touched. Counts above 16 fall into default and do
            // nothing.
            for (int i = 1; i <= nCelle; ++i)
            {
                switch (i)
                {
                    case 1:
                        dati_cella1.reload_dati_cella();
                        dati_cella1.Enabled = dati_cella1.Exist;
                        break;
                    case 2:
                        dati_cella2.reload_dati_cella();
                        dati_cella2.Enabled = dati_cella2.Exist;
                        break;
                    case 3:
                        dati_cella3.reload_dati_cella();
                        dati_cella3.Enabled = dati_cella3.Exist;
                        break;
                    case 4:
                        dati_cella4.reload_dati_cella();
                        dati_cella4.Enabled = dati_cella4.Exist;
                        break;
                    case 5:
                        dati_cella5.reload_dati_cella();
                        dati_cella5.Enabled = dati_cella5.Exist;
                        break;
                    case 6:
                        dati_cella6.reload_dati_cella();
                        dati_cella6.Enabled = dati_cella6.Exist;
                        break;
                    case 7:
                        dati_cella7.reload_dati_cella();
                        dati_cella7.Enabled = dati_cella7.Exist;
                        break;
                    case 8:
                        dati_cella8.reload_dati_cella();
                        dati_cella8.Enabled = dati_cella8.Exist;
                        break;
                    default:
                        break;
                    case 9:
                        dati_cella9.reload_dati_cella();
                        dati_cella9.Enabled = dati_cella9.Exist;
                        break;
                    case 10:
                        dati_cella10.reload_dati_cella();
                        dati_cella10.Enabled = dati_cella10.Exist;
                        break;
                    case 11:
                        dati_cella11.reload_dati_cella();
                        dati_cella11.Enabled = dati_cella11.Exist;
                        break;
                    case 12:
                        dati_cella12.reload_dati_cella();
                        dati_cella12.Enabled = dati_cella12.Exist;
                        break;
                    case 13:
                        dati_cella13.reload_dati_cella();
                        dati_cella13.Enabled = dati_cella13.Exist;
                        break;
                    case 14:
                        dati_cella14.reload_dati_cella();
                        dati_cella14.Enabled = dati_cella14.Exist;
                        break;
                    case 15:
                        dati_cella15.reload_dati_cella();
                        dati_cella15.Enabled = dati_cella15.Exist;
                        break;
                    case 16:
                        dati_cella16.reload_dati_cella();
                        dati_cella16.Enabled = dati_cella16.Exist;
                        break;
                }
            }
        }

        /// <summary>
        /// Cells reload: need to refresh all the cells data
        /// </summary>
        private void button_reload_Click(object sender, System.EventArgs e)
        {
            // Both buttons and all rows are disabled, and DoEvents lets that repaint before the
            // blocking reads below.
            this.button_reset.Enabled = false;
            this.button_reload.Enabled = false;
            DisableCellsData();
            Application.DoEvents();

            refresh_scale_data();
            refresh_cells_data();

            this.button_reload.Enabled = true;
            this.button_reset.Enabled = true;
        }

        /// <summary>
        /// Resets the cells, waits 200 ms, resets the scale, then waits a fixed 5 s and up to about
        /// 31 s more for the wait loop to finish before reloading. All of this blocks the UI
        /// thread.
        /// </summary>
        private void button_reset_Click(object sender, System.EventArgs e)
        {
            this.button_reload.Enabled = false;
            DisableCellsData();
            Application.DoEvents();

            option_scale.Instance.reset_digital_cells();
            System.Threading.Thread.Sleep(200);
            option_scale.Instance.reset_scale();

            button_reset.Text = "REBOOT...";
            button_reset.ForeColor = Color.Yellow;
            button_reset.Refresh();

            System.Threading.Thread.Sleep(5000);
            attesa_fine_ricerca(true);

            // The reload disables and re-enables both buttons, and the rows it enables are those
            // the rediscovery reports.
            button_reload_Click(null, null);
            button_reset.Text = "REBOOT CELLS";
            button_reset.ForeColor = Color.White;
            button_reset.Refresh();
            
            this.button_reload.Enabled = true;
            this.button_reload.Refresh();
        }

        private void button_change_baud_Click(object sender, EventArgs e)
        {
            // Stores the chosen rate and resets the scale, then after 2 s reads the parameter
            // back. Baud_rate still holds the earlier rate for RESTORE.
            option_scale.Instance.scrivi_parametro_bilancia(
                "BILAN", "BAUD",
                this.baud_new_value.Text);
            option_scale.Instance.reset_scale();

            System.Threading.Thread.Sleep(2000);
                
            refresh_scale_data();

            // The warning and RESTORE button are shown only after a change. Nothing in this form
            // hides them again.
            this.label_warning.Visible = true;
            this.label_warning.Enabled = true;
            this.button_back_to_prev_baud.Enabled = true;
            this.button_back_to_prev_baud.Visible = true;
        }

        private void button_back_to_prev_baud_Click(object sender, EventArgs e)
        {
            // Does nothing when the stored rate already equals the first one seen. For example,
            // with Baud_rate "38400" and the chooser "38400", no reset happens.
            if (this.Baud_rate.Text == this.baud_new_value.Text)
                return;

            option_scale.Instance.scrivi_parametro_bilancia("BILAN", "BAUD", Baud_rate.Text);
            option_scale.Instance.reset_scale();

            System.Threading.Thread.Sleep(2000);

            refresh_scale_data();
        }

        private void button_change_baud_cells_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on non-numeric text, before any cell is programmed. The
            // chooser's items are 19200, 38400 and 115200, but its text can also come from the
            // stored parameter.
            int new_baud = Convert.ToInt32(baud_new_value.Text);
            byte i = 1;

            while (i <= nCelle)
            {
                // Each cell's write of the new rate is wrapped in enabling and then disabling
                // flash programming for that cell. The row is reloaded right after.
                option_scale.Instance.abil_prog_flash_cella(i, false);
                option_scale.Instance.scrivi_baud_rate_cella(i, new_baud);
                option_scale.Instance.disabil_prog_flash_cella(i);
                
                switch (i)
                {
                    case 1:
                        dati_cella1.reload_dati_cella();
                        break;
                    case 2:
                        dati_cella2.reload_dati_cella();
                        break;
                    case 3:
                        dati_cella3.reload_dati_cella();
                        break;
                    case 4:
                        dati_cella4.reload_dati_cella();
                        break;
                    // Cells numbered above 16 are still programmed above, but have no row to
                    // reload.
                    default:
                        break;
                    case 5:
                        dati_cella5.reload_dati_cella();
                        break;
                    case 6:
                        dati_cella6.reload_dati_cella();
                        break;
                    case 7:
                        dati_cella7.reload_dati_cella();
                        break;
                    case 8:
                        dati_cella8.reload_dati_cella();
                        break;
                    case 9:
                        dati_cella9.reload_dati_cella();
                        break;
                    case 10:
                        dati_cella10.reload_dati_cella();
                        break;
                    case 11:
                        dati_cella11.reload_dati_cella();
                        break;
                    case 12:
                        dati_cella12.reload_dati_cella();
                        break;
                    case 13:
                        dati_cella13.reload_dati_cella();
                        break;
                    case 14:
                        dati_cella14.reload_dati_cella();
                        break;
                    case 15:
                        dati_cella15.reload_dati_cella();
                        break;
                    case 16:
                        dati_cella16.reload_dati_cella();
                        break;
                }
                i++;
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Setting the flag under the lock means a tick already inside the lock finishes first,
            // and any later tick returns at once.
            lock (sealLock)
            {
                sealStopped = true;
            }
            // The timer is stopped before Dispose so no new period starts while the form closes.
            timerSeal.Change(Timeout.Infinite, Timeout.Infinite);
            timerSeal.Dispose();
            this.Close();
        }

        /// <summary>
        /// Cell diagnostic enabled or disabled by user
        /// </summary>
        private void checkBox_diag_enable_Click(object sender, EventArgs e)
        {
            // The parameter is written only when the checkbox state differs from the last known
            // value, and the field then follows the checkbox. For example, checking it while
            // cell_diag_enable is false writes "SI".
            if (checkBox_diag_enable.Checked == true && cell_diag_enable == false)
            {
                option_scale.Instance.scrivi_parametro_bilancia("DIAG", "EN_DIAG_CMA", "SI");
            }
            else if (checkBox_diag_enable.Checked == false && cell_diag_enable == true)
            {
                option_scale.Instance.scrivi_parametro_bilancia("DIAG", "EN_DIAG_CMA", "NO");
            }
            cell_diag_enable = checkBox_diag_enable.Checked;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_reload;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.Label label1;
        private CellData dati_cella1;
        private CellData dati_cella2;
        private CellData dati_cella3;
        private CellData dati_cella4;
        private CellData dati_cella5;
        private CellData dati_cella6;
        private CellData dati_cella7;
        private CellData dati_cella8;
        private CellData dati_cella9;
        private CellData dati_cella10;
        private CellData dati_cella11;
        private CellData dati_cella12;
        private CellData dati_cella13;
        private CellData dati_cella14;
        private CellData dati_cella15;
        private CellData dati_cella16;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Read-only display of the first baud rate read, and the target of RESTORE.
        /// </summary>
        private System.Windows.Forms.TextBox Baud_rate;
        /// <summary>
        /// Read-only chooser whose text is overwritten by the stored parameter on every
        /// refresh_scale_data.
        /// </summary>
        private System.Windows.Forms.DomainUpDown baud_new_value;
        private System.Windows.Forms.Button button_change_baud;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_warning;
        private System.Windows.Forms.Button button_back_to_prev_baud;
        private System.Windows.Forms.Button button_change_baud_cells;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelSeal;
        private System.Windows.Forms.CheckBox checkBox_diag_enable;
        /// <summary>
        /// Cell count from the controller, or 8 by default. It bounds both the row refresh and the
        /// per-cell baud programming.
        /// </summary>
        private byte nCelle;
        /// <summary>
        /// Created on activation and disposed only by the exit button.
        /// </summary>
        private System.Threading.Timer timerSeal;
        /// <summary>
        /// Last known state of the "DIAG"/"EN_DIAG_CMA" parameter, so clicks write only real
        /// changes.
        /// </summary>
        private bool cell_diag_enable;

        /// <summary>
        /// Designer layout for a 640x480 borderless maximised form. The 16 rows are stacked 24 px
        /// apart from y = 26, the baud controls are on the right, and the reload, reset, seal and
        /// back controls are along the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_reload = new System.Windows.Forms.Button();
            this.button_reset = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Baud_rate = new System.Windows.Forms.TextBox();
            this.baud_new_value = new System.Windows.Forms.DomainUpDown();
            this.button_change_baud = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label_warning = new System.Windows.Forms.Label();
            this.button_back_to_prev_baud = new System.Windows.Forms.Button();
            this.button_change_baud_cells = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelSeal = new System.Windows.Forms.Label();
            this.dati_cella16 = new CellData();
            this.dati_cella15 = new CellData();
            this.dati_cella14 = new CellData();
            this.dati_cella13 = new CellData();
            this.dati_cella12 = new CellData();
            this.dati_cella11 = new CellData();
            this.dati_cella10 = new CellData();
            this.dati_cella9 = new CellData();
            this.dati_cella8 = new CellData();
            this.dati_cella7 = new CellData();
            this.dati_cella6 = new CellData();
            this.dati_cella5 = new CellData();
            this.dati_cella4 = new CellData();
            this.dati_cella3 = new CellData();
            this.dati_cella2 = new CellData();
            this.dati_cella1 = new CellData();
            this.checkBox_diag_enable = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button_reload
            // 
            this.button_reload.BackColor = System.Drawing.Color.DarkSlateGray;
            this.button_reload.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_reload.ForeColor = System.Drawing.Color.White;
            this.button_reload.Location = new System.Drawing.Point(3, 420);
            this.button_reload.Name = "button_reload";
            this.button_reload.Size = new System.Drawing.Size(144, 57);
            this.button_reload.TabIndex = 106;
            this.button_reload.Text = "RELOAD CELLS";
            this.button_reload.Click += new System.EventHandler(this.button_reload_Click);
            // 
            // button_reset
            // 
            this.button_reset.BackColor = System.Drawing.Color.DarkSlateGray;
            this.button_reset.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_reset.ForeColor = System.Drawing.Color.White;
            this.button_reset.Location = new System.Drawing.Point(153, 420);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(144, 57);
            this.button_reset.TabIndex = 131;
            this.button_reset.Text = "REBOOT CELLS";
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(484, 17);
            this.label1.Text = "N°      Serial                     Address         Coefficent";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label2.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(502, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 16);
            this.label2.Text = "Current baud:";
            // 
            // Baud_rate
            // 
            this.Baud_rate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Baud_rate.Location = new System.Drawing.Point(502, 73);
            this.Baud_rate.Name = "Baud_rate";
            this.Baud_rate.ReadOnly = true;
            this.Baud_rate.Size = new System.Drawing.Size(126, 27);
            this.Baud_rate.TabIndex = 184;
            // 
            // baud_new_value
            // 
            this.baud_new_value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.baud_new_value.Items.Add("19200");
            this.baud_new_value.Items.Add("38400");
            this.baud_new_value.Items.Add("115200");
            this.baud_new_value.Location = new System.Drawing.Point(502, 120);
            this.baud_new_value.Name = "baud_new_value";
            this.baud_new_value.ReadOnly = true;
            this.baud_new_value.Size = new System.Drawing.Size(126, 28);
            this.baud_new_value.TabIndex = 186;
            this.baud_new_value.Tag = "";
            // 
            // button_change_baud
            // 
            this.button_change_baud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_change_baud.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_change_baud.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_change_baud.ForeColor = System.Drawing.Color.White;
            this.button_change_baud.Location = new System.Drawing.Point(502, 150);
            this.button_change_baud.Name = "button_change_baud";
            this.button_change_baud.Size = new System.Drawing.Size(126, 30);
            this.button_change_baud.TabIndex = 187;
            this.button_change_baud.Text = "CHANGE SCALE";
            this.button_change_baud.Click += new System.EventHandler(this.button_change_baud_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label3.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(502, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 16);
            this.label3.Text = "Change baud to:";
            // 
            // label_warning
            // 
            this.label_warning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_warning.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label_warning.Enabled = false;
            this.label_warning.Font = new System.Drawing.Font("Roboto", 8F, System.Drawing.FontStyle.Bold);
            this.label_warning.ForeColor = System.Drawing.Color.Red;
            this.label_warning.Location = new System.Drawing.Point(493, 299);
            this.label_warning.Name = "label_warning";
            this.label_warning.Size = new System.Drawing.Size(144, 27);
            this.label_warning.Text = "RESTORE ORIGINAL BAUD RATE BEFORE EXIT";
            this.label_warning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label_warning.Visible = false;
            // 
            // button_back_to_prev_baud
            // 
            this.button_back_to_prev_baud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_back_to_prev_baud.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_back_to_prev_baud.Enabled = false;
            this.button_back_to_prev_baud.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_back_to_prev_baud.ForeColor = System.Drawing.Color.White;
            this.button_back_to_prev_baud.Location = new System.Drawing.Point(502, 245);
            this.button_back_to_prev_baud.Name = "button_back_to_prev_baud";
            this.button_back_to_prev_baud.Size = new System.Drawing.Size(126, 30);
            this.button_back_to_prev_baud.TabIndex = 190;
            this.button_back_to_prev_baud.Text = "RESTORE";
            this.button_back_to_prev_baud.Click += new System.EventHandler(this.button_back_to_prev_baud_Click);
            // 
            // button_change_baud_cells
            // 
            this.button_change_baud_cells.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_change_baud_cells.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_change_baud_cells.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_change_baud_cells.ForeColor = System.Drawing.Color.White;
            this.button_change_baud_cells.Location = new System.Drawing.Point(502, 182);
            this.button_change_baud_cells.Name = "button_change_baud_cells";
            this.button_change_baud_cells.Size = new System.Drawing.Size(126, 30);
            this.button_change_baud_cells.TabIndex = 195;
            this.button_change_baud_cells.Text = "CHANGE CELLS";
            this.button_change_baud_cells.Click += new System.EventHandler(this.button_change_baud_cells_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.BackColor = System.Drawing.Color.DarkRed;
            this.buttonExit.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(493, 420);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(144, 57);
            this.buttonExit.TabIndex = 228;
            this.buttonExit.Text = "BACK";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label5.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(493, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 263);
            this.label5.Text = "BAUD RATE";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label4.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(303, 420);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 57);
            this.label4.Text = "METROLOGICAL SEAL";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSeal
            // 
            this.labelSeal.BackColor = System.Drawing.Color.DarkRed;
            this.labelSeal.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.labelSeal.ForeColor = System.Drawing.Color.White;
            this.labelSeal.Location = new System.Drawing.Point(323, 446);
            this.labelSeal.Name = "labelSeal";
            this.labelSeal.Size = new System.Drawing.Size(144, 19);
            this.labelSeal.Text = "SEAL";
            this.labelSeal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dati_cella16
            // 
            this.dati_cella16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella16.Label = "16";
            this.dati_cella16.Location = new System.Drawing.Point(3, 386);
            this.dati_cella16.Name = "dati_cella16";
            this.dati_cella16.Size = new System.Drawing.Size(484, 23);
            this.dati_cella16.TabIndex = 238;
            // 
            // dati_cella15
            // 
            this.dati_cella15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella15.Label = "15";
            this.dati_cella15.Location = new System.Drawing.Point(3, 362);
            this.dati_cella15.Name = "dati_cella15";
            this.dati_cella15.Size = new System.Drawing.Size(484, 23);
            this.dati_cella15.TabIndex = 237;
            // 
            // dati_cella14
            // 
            this.dati_cella14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella14.Label = "14";
            this.dati_cella14.Location = new System.Drawing.Point(3, 338);
            this.dati_cella14.Name = "dati_cella14";
            this.dati_cella14.Size = new System.Drawing.Size(484, 23);
            this.dati_cella14.TabIndex = 236;
            // 
            // dati_cella13
            // 
            this.dati_cella13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella13.Label = "13";
            this.dati_cella13.Location = new System.Drawing.Point(3, 314);
            this.dati_cella13.Name = "dati_cella13";
            this.dati_cella13.Size = new System.Drawing.Size(484, 23);
            this.dati_cella13.TabIndex = 235;
            // 
            // dati_cella12
            // 
            this.dati_cella12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella12.Label = "12";
            this.dati_cella12.Location = new System.Drawing.Point(3, 290);
            this.dati_cella12.Name = "dati_cella12";
            this.dati_cella12.Size = new System.Drawing.Size(484, 23);
            this.dati_cella12.TabIndex = 182;
            // 
            // dati_cella11
            // 
            this.dati_cella11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella11.Label = "11";
            this.dati_cella11.Location = new System.Drawing.Point(3, 266);
            this.dati_cella11.Name = "dati_cella11";
            this.dati_cella11.Size = new System.Drawing.Size(484, 23);
            this.dati_cella11.TabIndex = 181;
            // 
            // dati_cella10
            // 
            this.dati_cella10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella10.Label = "10";
            this.dati_cella10.Location = new System.Drawing.Point(3, 242);
            this.dati_cella10.Name = "dati_cella10";
            this.dati_cella10.Size = new System.Drawing.Size(484, 23);
            this.dati_cella10.TabIndex = 180;
            // 
            // dati_cella9
            // 
            this.dati_cella9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella9.Label = "9";
            this.dati_cella9.Location = new System.Drawing.Point(3, 218);
            this.dati_cella9.Name = "dati_cella9";
            this.dati_cella9.Size = new System.Drawing.Size(484, 23);
            this.dati_cella9.TabIndex = 179;
            // 
            // dati_cella8
            // 
            this.dati_cella8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella8.Label = "8";
            this.dati_cella8.Location = new System.Drawing.Point(3, 194);
            this.dati_cella8.Name = "dati_cella8";
            this.dati_cella8.Size = new System.Drawing.Size(484, 23);
            this.dati_cella8.TabIndex = 178;
            // 
            // dati_cella7
            // 
            this.dati_cella7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella7.Label = "7";
            this.dati_cella7.Location = new System.Drawing.Point(3, 170);
            this.dati_cella7.Name = "dati_cella7";
            this.dati_cella7.Size = new System.Drawing.Size(484, 23);
            this.dati_cella7.TabIndex = 177;
            // 
            // dati_cella6
            // 
            this.dati_cella6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella6.Label = "6";
            this.dati_cella6.Location = new System.Drawing.Point(3, 146);
            this.dati_cella6.Name = "dati_cella6";
            this.dati_cella6.Size = new System.Drawing.Size(484, 23);
            this.dati_cella6.TabIndex = 176;
            // 
            // dati_cella5
            // 
            this.dati_cella5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella5.Label = "5";
            this.dati_cella5.Location = new System.Drawing.Point(3, 122);
            this.dati_cella5.Name = "dati_cella5";
            this.dati_cella5.Size = new System.Drawing.Size(484, 23);
            this.dati_cella5.TabIndex = 175;
            // 
            // dati_cella4
            // 
            this.dati_cella4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella4.Label = "4";
            this.dati_cella4.Location = new System.Drawing.Point(3, 98);
            this.dati_cella4.Name = "dati_cella4";
            this.dati_cella4.Size = new System.Drawing.Size(484, 23);
            this.dati_cella4.TabIndex = 174;
            // 
            // dati_cella3
            // 
            this.dati_cella3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella3.Label = "3";
            this.dati_cella3.Location = new System.Drawing.Point(3, 74);
            this.dati_cella3.Name = "dati_cella3";
            this.dati_cella3.Size = new System.Drawing.Size(484, 23);
            this.dati_cella3.TabIndex = 173;
            // 
            // dati_cella2
            // 
            this.dati_cella2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella2.Label = "2";
            this.dati_cella2.Location = new System.Drawing.Point(3, 50);
            this.dati_cella2.Name = "dati_cella2";
            this.dati_cella2.Size = new System.Drawing.Size(484, 23);
            this.dati_cella2.TabIndex = 171;
            // 
            // dati_cella1
            // 
            this.dati_cella1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dati_cella1.Label = "1";
            this.dati_cella1.Location = new System.Drawing.Point(3, 26);
            this.dati_cella1.Name = "dati_cella1";
            this.dati_cella1.Size = new System.Drawing.Size(484, 23);
            this.dati_cella1.TabIndex = 170;
            // 
            // checkBox_diag_enable
            // 
            this.checkBox_diag_enable.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.checkBox_diag_enable.ForeColor = System.Drawing.Color.White;
            this.checkBox_diag_enable.Location = new System.Drawing.Point(502, 362);
            this.checkBox_diag_enable.Name = "checkBox_diag_enable";
            this.checkBox_diag_enable.Size = new System.Drawing.Size(126, 23);
            this.checkBox_diag_enable.TabIndex = 244;
            this.checkBox_diag_enable.Text = "Cell diagnostic";
            this.checkBox_diag_enable.Click += new System.EventHandler(this.checkBox_diag_enable_Click);
            // 
            // CellsDiag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_diag_enable);
            this.Controls.Add(this.labelSeal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_warning);
            this.Controls.Add(this.button_reset);
            this.Controls.Add(this.button_reload);
            this.Controls.Add(this.dati_cella16);
            this.Controls.Add(this.dati_cella15);
            this.Controls.Add(this.dati_cella14);
            this.Controls.Add(this.dati_cella13);
            this.Controls.Add(this.button_back_to_prev_baud);
            this.Controls.Add(this.Baud_rate);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.button_change_baud_cells);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_change_baud);
            this.Controls.Add(this.baud_new_value);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dati_cella12);
            this.Controls.Add(this.dati_cella11);
            this.Controls.Add(this.dati_cella10);
            this.Controls.Add(this.dati_cella9);
            this.Controls.Add(this.dati_cella8);
            this.Controls.Add(this.dati_cella7);
            this.Controls.Add(this.dati_cella6);
            this.Controls.Add(this.dati_cella5);
            this.Controls.Add(this.dati_cella4);
            this.Controls.Add(this.dati_cella3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dati_cella2);
            this.Controls.Add(this.dati_cella1);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CellsDiag";
            this.Text = "Cells Diagnostic";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
