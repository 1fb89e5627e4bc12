/*
 * A test screen for an expansion board that it reaches over I2C through the i2c_slot singleton. A
 * start button calls initialize_panels to enable the controls, then initialize_board to store the
 * slot in n_slot and load the revision, the configuration register 92 and the float register 96
 * into the controls. The up-down selectors pack their indices into register 92. Save rewrites that
 * register with bit 7 set. The counter and analog buttons open modal dialogs bound to n_slot, and
 * Stop puts n_slot back to 0 and disables the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TestSoltarex
{
    public class test_404661 : Form
    {
        /// <summary>
        /// Slot passed to every I2C call and to each dialog; 0 means no board is selected, and only
        /// initialize_board changes it.
        /// </summary>
        private int n_slot;

        public test_404661()
        {
            n_slot = 0;
            InitializeComponent();
            // Starts with only the two start buttons usable; n_slot is already 0, so
            // initialize_board is not needed here.
            initialize_panels(0);
        }

        private void buttonExit_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void textBox_rev_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled, so the revision box cannot be edited from
            // the keyboard.
            e.Handled = true;
        }

        /// <summary>
        /// Reads the current byte of register 92, sets bit 7 and writes it back as four bytes with
        /// the last three zeroed. For example, 0x21 is written as 0xA1. Nothing is written unless
        /// the read returns 1.
        /// </summary>
        private void program_counter_parameter()
        {
            Byte[] par = new Byte[40];

            if (i2c_slot.Instance.I2CReadByte(i2c_slot.Instance.addr_exp(n_slot), 92, par) == 1)
            {
                par[0] |= 0x80;
                par[1] = 0;
                par[2] = 0;
                par[3] = 0;
                i2c_slot.Instance.I2CWriteMultipleByte(i2c_slot.Instance.addr_exp(n_slot), 92, par, 4);
            }
        }

        /// <summary>
        /// Cached selector indices that mirror register 92; the setters compare them with
        /// SelectedIndex to skip writes that change nothing.
        /// </summary>
        private Byte dac_config_val;
        private Byte adc_config_val;

        private void update_config_register(bool program)
        {
            Byte[] par = new Byte[40];

            // DAC index goes in the upper nibble and ADC index in the lower: DAC 1 and ADC 2 give
            // 0x10 + 0x02 = 0x12, or 0x92 when program is true. Each shown caller passes false.
            par[0] = (Byte)((dac_config_val & 0x0f) * 16);
            par[0] += (Byte)(adc_config_val & 0x0f);
            if (program == true)
            {
                par[0] |= 0x80;
            }
            par[1] = 0;
            par[2] = 0;
            par[3] = 0;
            i2c_slot.Instance.I2CWriteMultipleByte(i2c_slot.Instance.addr_exp(n_slot), 92, par, 4);
        }

        private void set_dac_configuration()
        {
            int val;

            val = dac_config.SelectedIndex;

            // Returns early when the index matches the cache; initialize_board relies on this so
            // that loading values from the board does not echo a write back.
            if (val == dac_config_val)
            {
                return;
            }

            dac_config_val = (Byte)val;

            update_config_register(false);

            // Blocks the UI thread for 200 ms after each DAC change; the ADC path has no such
            // pause.
            System.Threading.Thread.Sleep(200);
        }

        private void dac_config_SelectedItemChanged(object sender, EventArgs e)
        {
            set_dac_configuration();
        }

        private void set_adc_configuration()
        {
            int val;

            val = adc_config.SelectedIndex;

            if (val == adc_config_val)
            {
                return;
            }

            adc_config_val = (Byte)val;

            update_config_register(false);
        }

        private void adc_config_SelectedItemChanged(object sender, EventArgs e)
        {
            set_adc_configuration();
        }

        private void button_counter4_Click(object sender, EventArgs e)
        {
            // Each counter button passes its own counter number (1 to 4) together with the current
            // slot.
            counter_form pnt = new counter_form(n_slot, 4);

            pnt.ShowDialog();
        }

        private void button_counter3_Click(object sender, EventArgs e)
        {
            counter_form pnt = new counter_form(n_slot, 3);

            pnt.ShowDialog();
        }

        private void button_counter2_Click(object sender, EventArgs e)
        {
            counter_form pnt = new counter_form(n_slot, 2);

            pnt.ShowDialog();
        }

        private void button_counter1_Click(object sender, EventArgs e)
        {
            counter_form pnt = new counter_form(n_slot, 1);

            pnt.ShowDialog();
        }

        private void text_freq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                decimal freq;

                // Acts only on Enter and only when the text parses as a decimal in the current
                // culture; text that does not parse is ignored without a message.
                if (decimal.TryParse(text_freq.Text, out freq))
                {
                    i2c_slot.Instance.write_float_reg(n_slot, 96, freq);
                }
            }
        }

        private void button_counter_auto_test_Click(object sender, EventArgs e)
        {
            counter_auto_test pnt = new counter_auto_test(n_slot);

            pnt.ShowDialog();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            program_counter_parameter();
        }

        private void manual_analog_button_Click(object sender, EventArgs e)
        {
            test_ADcount pnt = new test_ADcount(n_slot);

            pnt.ShowDialog();
        }

        private void button_start1_Click(object sender, EventArgs e)
        {
            initialize_panels(1);
            // Buttons are set first, then the board for that slot is read into the controls.
            initialize_board(1);
        }

        private void button_start2_Click(object sender, EventArgs e)
        {
            initialize_panels(2);
            initialize_board(2);
        }

        private void button_stop_Click(object sender, EventArgs e)
        {
            // initialize_board(0) only clears n_slot, so the revision, frequency and selector
            // values shown stay on screen.
            initialize_panels(0);
            initialize_board(0);
        }

        private void initialize_board(int nSlot)
        {
            Byte[] v1 = new Byte[40];
            int numExpEspansions;

            n_slot = nSlot;

            // n_slot is stored before this check, so zero or negative values still deselect the
            // board.
            if (nSlot <= 0)
            {
                return;
            }

            if (i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot), 0, v1, 4) == 1)
            {
                // Builds the revision from bytes 3, 2 and 1 in hex and ignores byte 0. For
                // example, bytes 1, 0x0A and 3 give "1.A.3". If the read fails, the previous text
                // stays.
                textBox_rev.Text = String.Format("{0:X}", v1[3]);
                textBox_rev.Text += ".";
                textBox_rev.Text += String.Format("{0:X}", v1[2]);
                textBox_rev.Text += ".";
                textBox_rev.Text += String.Format("{0:X}", v1[1]);
            }

            if (i2c_slot.Instance.I2CReadByte(i2c_slot.Instance.addr_exp(n_slot), 92, v1) == 1)
            {
                // Decodes the same nibbles that update_config_register packs, masked to two bits
                // so the index stays within the four items. For example, 0x92 gives DAC 9 & 3 = 1
                // and ADC 2 & 3 = 2. The caches are set before SelectedIndex, so the change
                // handlers see equal values and skip writing.
                dac_config_val = (Byte)((v1[0] / 16) & 0x03);
                adc_config_val = (Byte)((v1[0]) & 0x03);

                dac_config.SelectedIndex = dac_config_val;
                adc_config.SelectedIndex = adc_config_val;
            }

            text_freq.Text = String.Format("{0}", i2c_slot.Instance.read_float_reg(n_slot, 96));

            // opzioni

            numExpEspansions = 0;
            // Counts option positions 1 to 3 that report the DAC/ADC/counter expansion type. The
            // calibration button appears only when there are at least two, and neither Stop nor
            // initialize_panels hides it again.
            for (int i = 1; i <= 3; i++)
            {
                if (i2c_slot.Instance.tipo_opzione(i) == i2c_slot.tipo_espansione.ESPANSIONE_DAC_ADC_IMPCOUNT)
                {
                    numExpEspansions++;
                }
            }
            if (numExpEspansions > 1)
            {
                button_analog_auto_test.Visible = true;
                button_analog_auto_test.Enabled = true;
            }
        }

        private void initialize_panels(int slot)
        {
            // The start button for the active slot is disabled and the other stays enabled, so a
            // different slot can be chosen without pressing Stop first; Stop is enabled only while
            // a slot is active.
            if (slot == 1)
            {
                button_start1.Enabled = false;
                button_start2.Enabled = true;
                button_stop.Enabled = true;
            }
            else if (slot == 2)
            {
                button_start1.Enabled = true;
                button_start2.Enabled = false;
                button_stop.Enabled = true;
            }
            else
            {
                button_start1.Enabled = true;
                button_start2.Enabled = true;
                button_stop.Enabled = false;
            }

            // Any positive slot enables the test controls; grey backgrounds mark the disabled
            // inputs.
            bool enable = slot > 0;

            button_counter1.Enabled = enable;
            button_counter2.Enabled = enable;
            button_counter3.Enabled = enable;
            button_counter4.Enabled = enable;
            button_counter_auto_test.Enabled = enable;
            manual_analog_button.Enabled = enable;

            button_save.Enabled = enable;

            text_freq.Enabled = enable;
            adc_config.Enabled = enable;
            dac_config.Enabled = enable;

            if (enable == true)
            {
                text_freq.BackColor = Color.White;
                adc_config.BackColor = Color.White;
                dac_config.BackColor = Color.White;
            }
            else
            {
                text_freq.BackColor = Color.LightGray;
                adc_config.BackColor = Color.LightGray;
                dac_config.BackColor = Color.LightGray;
            }
        }

        private IContainer components;

        /// <summary>
        /// Releases the designer component container when disposing explicitly, then lets Form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Codice generato da Progettazione Windows Form
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label_freq = new Label();
            text_freq = new TextBox();
            dac_config = new DomainUpDown();
            adc_config = new DomainUpDown();
            label_adc_config = new Label();
            label_dac_config = new Label();
            button_counter4 = new Button();
            button_counter3 = new Button();
            button_counter2 = new Button();
            button_counter1 = new Button();
            button_counter_auto_test = new Button();
            manual_analog_button = new Button();
            button_analog_auto_test = new Button();
            button_save = new Button();
            label3 = new Label();
            textBox_rev = new TextBox();
            buttonExit = new Button();
            label4 = new Label();
            button_start2 = new Button();
            button_stop = new Button();
            button_start1 = new Button();
            panel_counts = new Panel();
            panel1 = new Panel();
            SuspendLayout();
            //
            // label1
            //
            label1.BackColor = Color.LightGray;
            label1.Font = new Font("Roboto", 16F, FontStyle.Italic);
            label1.Location = new Point(380, 102);
            label1.Name = "label1";
            label1.Size = new Size(150, 28);
            label1.Text = "counters:";
            label1.TextAlign = ContentAlignment.TopCenter;
            //
            // label2
            //
            label2.BackColor = Color.LightGray;
            label2.Font = new Font("Roboto", 16F, FontStyle.Italic);
            label2.Location = new Point(380, 312);
            label2.Name = "label2";
            label2.Size = new Size(150, 28);
            label2.Text = "analog:";
            label2.TextAlign = ContentAlignment.TopCenter;
            //
            // label_freq
            //
            label_freq.BackColor = Color.LightGray;
            label_freq.Font = new Font("Roboto", 10F, FontStyle.Bold);
            label_freq.Location = new Point(227, 135);
            label_freq.Name = "label_freq";
            label_freq.Size = new Size(147, 20);
            label_freq.Text = "base frequency (hz):";
            label_freq.TextAlign = ContentAlignment.TopRight;
            //
            // text_freq
            //
            text_freq.Font = new Font("Roboto", 10F, FontStyle.Bold);
            text_freq.Location = new Point(380, 132);
            text_freq.Name = "text_freq";
            text_freq.Size = new Size(148, 23);
            text_freq.TabIndex = 29;
            text_freq.KeyDown += new KeyEventHandler(text_freq_KeyDown);
            //
            // dac_config
            //
            dac_config.Font = new Font("Roboto", 10F, FontStyle.Bold);
            dac_config.Items.Add("Voltage");
            dac_config.Items.Add("Current");
            dac_config.Items.Add("count (calib only)");
            dac_config.Items.Add("count 0 fixed (calib only)");
            dac_config.Location = new Point(380, 370);
            dac_config.Name = "dac_config";
            dac_config.Size = new Size(150, 24);
            dac_config.TabIndex = 108;
            dac_config.SelectedItemChanged += new EventHandler(dac_config_SelectedItemChanged);
            //
            // adc_config
            //
            adc_config.Font = new Font("Roboto", 10F, FontStyle.Bold);
            adc_config.Items.Add("Voltage");
            adc_config.Items.Add("Current");
            adc_config.Items.Add("count (calib only)");
            adc_config.Items.Add("count (calib only)");
            adc_config.Location = new Point(380, 342);
            adc_config.Name = "adc_config";
            adc_config.Size = new Size(150, 24);
            adc_config.TabIndex = 107;
            adc_config.SelectedItemChanged += new EventHandler(adc_config_SelectedItemChanged);
            //
            // label_adc_config
            //
            label_adc_config.BackColor = Color.LightGray;
            label_adc_config.Font = new Font("Roboto", 10F, FontStyle.Bold);
            label_adc_config.Location = new Point(227, 346);
            label_adc_config.Name = "label_adc_config";
            label_adc_config.Size = new Size(147, 20);
            label_adc_config.Text = "input config:";
            label_adc_config.TextAlign = ContentAlignment.TopRight;
            //
            // label_dac_config
            //
            label_dac_config.BackColor = Color.LightGray;
            label_dac_config.Font = new Font("Roboto", 10F, FontStyle.Bold);
            label_dac_config.Location = new Point(227, 374);
            label_dac_config.Name = "label_dac_config";
            label_dac_config.Size = new Size(147, 20);
            label_dac_config.Text = "output config:";
            label_dac_config.TextAlign = ContentAlignment.TopRight;
            //
            // button_counter4
            //
            button_counter4.BackColor = Color.SteelBlue;
            button_counter4.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_counter4.ForeColor = Color.White;
            button_counter4.Location = new Point(380, 242);
            button_counter4.Name = "button_counter4";
            button_counter4.Size = new Size(150, 24);
            button_counter4.TabIndex = 114;
            button_counter4.Text = "test counter 4";
            button_counter4.Click += new EventHandler(button_counter4_Click);
            //
            // button_counter3
            //
            button_counter3.BackColor = Color.SteelBlue;
            button_counter3.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_counter3.ForeColor = Color.White;
            button_counter3.Location = new Point(380, 214);
            button_counter3.Name = "button_counter3";
            button_counter3.Size = new Size(150, 24);
            button_counter3.TabIndex = 113;
            button_counter3.Text = "test counter 3";
            button_counter3.Click += new EventHandler(button_counter3_Click);
            //
            // button_counter2
            //
            button_counter2.BackColor = Color.SteelBlue;
            button_counter2.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_counter2.ForeColor = Color.White;
            button_counter2.Location = new Point(380, 186);
            button_counter2.Name = "button_counter2";
            button_counter2.Size = new Size(150, 24);
            button_counter2.TabIndex = 112;
            button_counter2.Text = "test counter 2";
            button_counter2.Click += new EventHandler(button_counter2_Click);
            //
            // button_counter1
            //
            button_counter1.BackColor = Color.SteelBlue;
            button_counter1.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_counter1.ForeColor = Color.White;
            button_counter1.Location = new Point(380, 158);
            button_counter1.Name = "button_counter1";
            button_counter1.Size = new Size(150, 24);
            button_counter1.TabIndex = 111;
            button_counter1.Text = "test counter 1";
            button_counter1.Click += new EventHandler(button_counter1_Click);
            //
            // button_counter_auto_test
            //
            button_counter_auto_test.BackColor = Color.SteelBlue;
            button_counter_auto_test.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_counter_auto_test.ForeColor = Color.White;
            button_counter_auto_test.Location = new Point(380, 270);
            button_counter_auto_test.Name = "button_counter_auto_test";
            button_counter_auto_test.Size = new Size(150, 24);
            button_counter_auto_test.TabIndex = 209;
            button_counter_auto_test.Text = "automatic test";
            button_counter_auto_test.Click += new EventHandler(button_counter_auto_test_Click);
            //
            // manual_analog_button
            //
            manual_analog_button.BackColor = Color.SteelBlue;
            manual_analog_button.Font = new Font("Roboto", 10F, FontStyle.Bold);
            manual_analog_button.ForeColor = Color.White;
            manual_analog_button.Location = new Point(380, 398);
            manual_analog_button.Name = "manual_analog_button";
            manual_analog_button.Size = new Size(150, 24);
            manual_analog_button.TabIndex = 210;
            manual_analog_button.Text = "test / manual calib.";
            manual_analog_button.Click += new EventHandler(manual_analog_button_Click);
            //
            // button_analog_auto_test
            //
            button_analog_auto_test.BackColor = Color.SteelBlue;
            button_analog_auto_test.Enabled = false;
            button_analog_auto_test.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_analog_auto_test.ForeColor = Color.White;
            button_analog_auto_test.Location = new Point(34, 419);
            button_analog_auto_test.Name = "button_analog_auto_test";
            button_analog_auto_test.Size = new Size(150, 28);
            button_analog_auto_test.TabIndex = 213;
            button_analog_auto_test.Text = "automatic calibration";
            button_analog_auto_test.Visible = false;
            //
            // button_save
            //
            button_save.BackColor = Color.SteelBlue;
            button_save.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_save.ForeColor = Color.Teal;
            button_save.Location = new Point(380, 426);
            button_save.Name = "button_save";
            button_save.Size = new Size(150, 24);
            button_save.TabIndex = 219;
            button_save.Text = "save";
            button_save.Click += new EventHandler(button_save_Click);
            //
            // label3
            //
            label3.BackColor = Color.White;
            label3.Font = new Font("Roboto", 10F, FontStyle.Bold);
            label3.Location = new Point(227, 73);
            label3.Name = "label3";
            label3.Size = new Size(147, 20);
            label3.Text = "board revision:";
            label3.TextAlign = ContentAlignment.TopRight;
            //
            // textBox_rev
            //
            textBox_rev.BackColor = Color.Gainsboro;
            textBox_rev.Font = new Font("Roboto", 10F, FontStyle.Bold);
            textBox_rev.ForeColor = Color.Black;
            textBox_rev.Location = new Point(380, 70);
            textBox_rev.Name = "textBox_rev";
            textBox_rev.Size = new Size(150, 23);
            textBox_rev.TabIndex = 226;
            textBox_rev.Text = " - -";
            textBox_rev.KeyPress += new KeyPressEventHandler(textBox_rev_KeyPress);
            //
            // buttonExit
            //
            buttonExit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            buttonExit.BackColor = Color.SteelBlue;
            buttonExit.Font = new Font("Roboto", 12F, FontStyle.Bold);
            buttonExit.ForeColor = Color.White;
            buttonExit.Location = new Point(99, 5);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new Size(80, 151);
            buttonExit.TabIndex = 233;
            buttonExit.Text = "BACK";
            buttonExit.Click += new EventHandler(buttonExit_Click_1);
            //
            // label4
            //
            label4.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            label4.BackColor = Color.White;
            label4.Font = new Font("Roboto", 22F);
            label4.ForeColor = Color.MidnightBlue;
            label4.Location = new Point(5, 5);
            label4.Name = "label4";
            label4.Size = new Size(88, 151);
            label4.Text = "DAC/ADC/Counter Optional (404661)";
            label4.TextAlign = ContentAlignment.TopCenter;
            //
            // button_start2
            //
            button_start2.BackColor = Color.SteelBlue;
            button_start2.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_start2.ForeColor = Color.White;
            button_start2.Location = new Point(27, 125);
            button_start2.Name = "button_start2";
            button_start2.Size = new Size(154, 28);
            button_start2.TabIndex = 333;
            button_start2.Text = "Start Slot 2";
            button_start2.Click += new EventHandler(button_start2_Click);
            //
            // button_stop
            //
            button_stop.BackColor = Color.SteelBlue;
            button_stop.Enabled = false;
            button_stop.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_stop.ForeColor = Color.White;
            button_stop.Location = new Point(27, 192);
            button_stop.Name = "button_stop";
            button_stop.Size = new Size(154, 28);
            button_stop.TabIndex = 332;
            button_stop.Text = "Stop";
            button_stop.Click += new EventHandler(button_stop_Click);
            //
            // button_start1
            //
            button_start1.BackColor = Color.SteelBlue;
            button_start1.Font = new Font("Roboto", 10F, FontStyle.Bold);
            button_start1.ForeColor = Color.White;
            button_start1.Location = new Point(27, 91);
            button_start1.Name = "button_start1";
            button_start1.Size = new Size(154, 28);
            button_start1.TabIndex = 331;
            button_start1.Text = "Start Slot 1";
            button_start1.Click += new EventHandler(button_start1_Click);
            //
            // panel_counts
            //
            panel_counts.BackColor = Color.LightGray;
            panel_counts.Location = new Point(215, 98);
            panel_counts.Name = "panel_counts";
            panel_counts.Size = new Size(330, 202);
            //
            // panel1
            //
            panel1.BackColor = Color.LightGray;
            panel1.Location = new Point(215, 306);
            panel1.Name = "panel1";
            panel1.Size = new Size(330, 154);
            //
            // test_404661
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(184, 161);
            ControlBox = false;
            Controls.Add(button_start2);
            Controls.Add(button_stop);
            Controls.Add(button_start1);
            Controls.Add(buttonExit);
            Controls.Add(textBox_rev);
            Controls.Add(label3);
            Controls.Add(button_save);
            Controls.Add(button_analog_auto_test);
            Controls.Add(manual_analog_button);
            Controls.Add(button_counter_auto_test);
            Controls.Add(button_counter4);
            Controls.Add(button_counter3);
            Controls.Add(button_counter2);
            Controls.Add(button_counter1);
            Controls.Add(dac_config);
            Controls.Add(adc_config);
            Controls.Add(label_adc_config);
            Controls.Add(label_dac_config);
            Controls.Add(text_freq);
            Controls.Add(label_freq);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(panel_counts);
            Controls.Add(panel1);
            Controls.Add(label4);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "test_404661";
            Text = "ADC/counter board config/test";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);
        }

        #endregion Codice generato da Progettazione Windows Form

        private Label label1;
        private Label label2;
        private TextBox text_freq;
        private DomainUpDown dac_config;
        private DomainUpDown adc_config;
        private Label label_adc_config;
        private Label label_dac_config;
        private Button button_counter4;
        private Button button_counter3;
        private Button button_counter2;
        private Button button_counter1;
        private Button button_counter_auto_test;
        private Button manual_analog_button;
        private Button button_analog_auto_test;
        private Button button_save;
        private Label label3;
        private TextBox textBox_rev;
        private Label label_freq;
        private Button buttonExit;
        private Label label4;
        private Button button_start2;
        private Button button_stop;
        private Button button_start1;
        private Panel panel_counts;
        private Panel panel1;
    }
}
