/*
 * Runs a stepped square-wave test on one slot and shows the readings of four hardware counters.
 * Start launches a worker thread that toggles register 0x58 on the slot through i2c_slot.Instance
 * at 1, 5, 10, 50 and then 100 hz, holding each step about three seconds, and marks the current
 * step with a radio button. Independently, a one-second UI timer reads four 20-byte counter blocks
 * over I2C and writes them into the text boxes. The worker and the UI share esegui_test and
 * freq_selected. Worker-side UI updates go through set_text and setfreq, which marshal onto the UI
 * thread with Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;



namespace TestSoltarex
{
    public class counter_auto_test : Form
    {
        /// <summary>
        /// Slot number handed to addr_exp and write_word_reg for every I2C access.
        /// </summary>
        private readonly int n_slot;

        private Thread t;

        /// <summary>
        /// Run flag shared by the button handlers, the Closing handler and the worker loop;
        /// clearing it ends the loop at its next check.
        /// </summary>
        private bool esegui_test;

        /// <summary>
        /// Current step of the test; 0 means idle. The worker advances it, and setfreq reads it on
        /// the UI thread to mark the matching radio button.
        /// </summary>
        private int freq_selected;

        private delegate void settextCallBack(TextBox box, string text);
        private delegate void setfreqCallBack(Panel pn);

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Panel panel1;
        private RadioButton radioButton_100;
        private RadioButton radioButton_50;
        private RadioButton radioButton_10;
        private RadioButton radioButton_5;
        private RadioButton radioButton_1;
        private Label frequency_label;
        private Label period_label;
        private Label partial_label;
        private Label total_label;
        private TextBox frequencyBox1;
        private TextBox periodBox1;
        private TextBox partialBox1;
        private TextBox totalBox1;
        private TextBox totalBox2;
        private TextBox frequencyBox2;
        private TextBox periodBox2;
        private TextBox partialBox2;
        private TextBox frequencyBox4;
        private TextBox periodBox4;
        private TextBox partialBox4;
        private TextBox totalBox4;
        private TextBox frequencyBox3;
        private TextBox periodBox3;
        private TextBox partialBox3;
        private TextBox totalBox3;
        private Button button_start;
        private Button button_stop;
        private System.Windows.Forms.Timer timer1;
        private Button buttonExit;
        private Label label_title;


        private void set_text(TextBox box, string text)
        {

            // Invoke blocks the worker until the UI thread has set the text; calls from the timer
            // tick already run on the UI thread and take the direct branch.
            if (box.InvokeRequired)
            {
                settextCallBack d = set_text;
                Invoke(d, box,text);
            }
            else
            {

                box.Text = text;
            }


        }

        /// <summary>
        /// The panel is used only to test InvokeRequired; the step shown comes from freq_selected.
        /// </summary>
        private void setfreq(Panel pn)
        {
            if (pn.InvokeRequired)
            {
                setfreqCallBack d = setfreq;
                Invoke(d, pn);
            }
            else
            {

                switch(freq_selected)
                {
                    // Step 0 unchecks every button; the other cases set just one, relying on radio
                    // buttons in the same panel unchecking their siblings.
                    case 0:
                        radioButton_1.Checked = false;
                        radioButton_5.Checked = false;
                        radioButton_10.Checked = false;
                        radioButton_50.Checked = false;
                        radioButton_100.Checked = false;
                        break;

                    case 1:
                        radioButton_1.Checked = true;
                        break;

                    case 5:
                        radioButton_5.Checked = true;
                        break;

                    case 10:
                        radioButton_10.Checked = true;
                        break;

                    case 50:
                        radioButton_50.Checked = true;
                        break;

                    case 100:
                        radioButton_100.Checked = true;
                        break;

                }

            }


        }

        private void CounterAutoTestThread()
        {

            // n counts 5 ms ticks and is never reset, so phase carries across steps; n1 is ticks
            // per period and n0 is half of it.
            int n = 0, n0 = 0, n1 = 0;

            int cont_off = 0;

            // Starting at -1 forces a register write on the first pass, whichever level it is.
            int frequenza = -1;

            while (esegui_test)
            {

                // A step lasts 601 iterations: one that sets cont_off to 600, then 600 decrements.
                // With 5 ms sleeps that is roughly three seconds, plus I2C time.
                if(cont_off == 0)
                {
                    switch (freq_selected)
                    {
                        case 0:
                            freq_selected = 1;
                            break;
                        case 1:
                            freq_selected = 5;
                            break;
                        case 5:
                            freq_selected = 10;
                            break;

                        case 10:
                            freq_selected = 50;
                            break;

                        case 50:
                            freq_selected = 100;
                            break;

                        case 100:
                            freq_selected = 0;
                            // Leaving 100 ends the run; n1 keeps its last value of 2, so the
                            // modulo below still has a nonzero divisor on this final pass.
                            esegui_test = false;
                            break;

                        default:
                            break;


                    }

                    setfreq(panel1);


                    if(freq_selected != 0)
                    {
                        // 200 ticks of 5 ms is about one second. For example, at 5: n1 = 40 and n0
                        // = 20, so the output is 1 for 20 ticks, then 0 for 20.
                        n1 = 200 / freq_selected;
                        n0 = n1 / 2;
                        cont_off = 600;
                    }
                        

                }
                else
                {
                    cont_off--;
                }
                if((n % n1) >= n0)
                {
                    // The register is written only when the level changes, not on every tick.
                    if(frequenza != 0)
                    {
                        frequenza = 0;
                        i2c_slot.Instance.write_word_reg(n_slot, 0x58, 0);

                    }

                }
                else
                {
                    if(frequenza != 1)
                    {
                        frequenza = 1;
                        i2c_slot.Instance.write_word_reg(n_slot, 0x58, 1);

                    }

                }

                n++;

                Thread.Sleep(5);
            }

            // Clears the step marks however the loop ended; if the form has already closed there is
            // nothing left to clear.
            freq_selected = 0;

            try
            {
                setfreq(panel1);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }



        }

        public counter_auto_test(int slot)
        {

            InitializeComponent();

            // The slot is fixed for the form's lifetime; the timer and worker both read it.
            n_slot = slot;

            label_title.Text = string.Format("Counter Auto Test");

        }


        private void counter_auto_test_Closing(object sender, CancelEventArgs e)
        {

            // Stops the worker loop and the counter polling before the controls are disposed.
            esegui_test = false;

            timer1.Enabled = false;

        }



        /// <summary>
        /// Reads one 20-byte block starting at adr: an 8-byte total, a 4-byte partial count, then
        /// 4-byte period and frequency floats, decoded in machine byte order. A read that does not
        /// return 1 leaves that value at 0. The buffer is reused for each read.
        /// </summary>
        private void refresh_counter_objects(byte adr, TextBox totalBox, TextBox partialBox, TextBox periodBox, TextBox frequencyBox)
        {

            byte[] len = new byte[40];

            long totalvalue = 0;
            int partialvalue = 0;

            float periodvalue = 0;
            float frequencyvalue = 0;

            if (i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot), adr, len, 8) == 1)
            {

                totalvalue = BitConverter.ToInt64(len, 0);

            }
            Thread.Sleep(2);

            if (i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot), (byte)(adr + 8), len, 4) == 1)
            {

                partialvalue = BitConverter.ToInt32(len, 0);

            }

            Thread.Sleep(2);

            if (i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot), (byte)(adr + 12), len, 4) == 1)
            {

                periodvalue = BitConverter.ToSingle(len, 0);

            }

            Thread.Sleep(2);

            if (i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot), (byte)(adr + 16), len, 4) == 1)
            {

                frequencyvalue = BitConverter.ToSingle(len, 0);

            }

            set_text(totalBox, string.Format("{0}", totalvalue));
            set_text(partialBox, string.Format("{0}", partialvalue));


            set_text(periodBox, string.Format("{0}", periodvalue));

            // Fewer decimals are shown as the value grows, e.g. 1234.5 gives "1235", 123.45 gives
            // "123.5", 12.345 gives "12.35" and 0.5 gives "0.5".
            if(frequencyvalue >= 1000)
                set_text(frequencyBox, string.Format("{0:####}", (frequencyvalue)));
            else if(frequencyvalue >= 100)
                set_text(frequencyBox, string.Format("{0:###.#}", (frequencyvalue)));
            else if (frequencyvalue >= 10)
                set_text(frequencyBox, string.Format("{0:##.##}", (frequencyvalue)));
            else
                set_text(frequencyBox, string.Format("{0:0.###}", (frequencyvalue)));



        }

        private void refresh_all_counter()
        {
            // Block addresses step by 20, matching the bytes each refresh_counter_objects call
            // reads.
            refresh_counter_objects(4, totalBox1, partialBox1, periodBox1, frequencyBox1);
            refresh_counter_objects(24, totalBox2, partialBox2, periodBox2, frequencyBox2);
            refresh_counter_objects(44, totalBox3, partialBox3, periodBox3, frequencyBox3);
            refresh_counter_objects(64, totalBox4, partialBox4, periodBox4, frequencyBox4);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enabling timer1 here starts counter polling as soon as the form is constructed, whether
        /// or not a test is running.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_100 = new System.Windows.Forms.RadioButton();
            this.radioButton_50 = new System.Windows.Forms.RadioButton();
            this.radioButton_10 = new System.Windows.Forms.RadioButton();
            this.radioButton_5 = new System.Windows.Forms.RadioButton();
            this.radioButton_1 = new System.Windows.Forms.RadioButton();
            this.frequency_label = new System.Windows.Forms.Label();
            this.period_label = new System.Windows.Forms.Label();
            this.partial_label = new System.Windows.Forms.Label();
            this.total_label = new System.Windows.Forms.Label();
            this.frequencyBox1 = new System.Windows.Forms.TextBox();
            this.periodBox1 = new System.Windows.Forms.TextBox();
            this.partialBox1 = new System.Windows.Forms.TextBox();
            this.totalBox1 = new System.Windows.Forms.TextBox();
            this.totalBox2 = new System.Windows.Forms.TextBox();
            this.frequencyBox2 = new System.Windows.Forms.TextBox();
            this.periodBox2 = new System.Windows.Forms.TextBox();
            this.partialBox2 = new System.Windows.Forms.TextBox();
            this.frequencyBox4 = new System.Windows.Forms.TextBox();
            this.periodBox4 = new System.Windows.Forms.TextBox();
            this.partialBox4 = new System.Windows.Forms.TextBox();
            this.totalBox4 = new System.Windows.Forms.TextBox();
            this.frequencyBox3 = new System.Windows.Forms.TextBox();
            this.periodBox3 = new System.Windows.Forms.TextBox();
            this.partialBox3 = new System.Windows.Forms.TextBox();
            this.totalBox3 = new System.Windows.Forms.TextBox();
            this.button_start = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label_title = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Location = new System.Drawing.Point(-4, -72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.Text = "counter 1";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.Location = new System.Drawing.Point(75, -72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.Text = "counter 2";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.Location = new System.Drawing.Point(154, -72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.Text = "counter 3";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.Location = new System.Drawing.Point(233, -72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.Text = "counter 4";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.Location = new System.Drawing.Point(26, -72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 20);
            this.label5.Text = "out1 frequency";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel1.Controls.Add(this.radioButton_100);
            this.panel1.Controls.Add(this.radioButton_50);
            this.panel1.Controls.Add(this.radioButton_10);
            this.panel1.Controls.Add(this.radioButton_5);
            this.panel1.Controls.Add(this.radioButton_1);
            this.panel1.Location = new System.Drawing.Point(26, -21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(80, 197);
            // 
            // radioButton_100
            // 
            this.radioButton_100.Location = new System.Drawing.Point(3, 107);
            this.radioButton_100.Name = "radioButton_100";
            this.radioButton_100.Size = new System.Drawing.Size(69, 20);
            this.radioButton_100.TabIndex = 4;
            this.radioButton_100.TabStop = false;
            this.radioButton_100.Text = "100 hz";
            // 
            // radioButton_50
            // 
            this.radioButton_50.Location = new System.Drawing.Point(3, 81);
            this.radioButton_50.Name = "radioButton_50";
            this.radioButton_50.Size = new System.Drawing.Size(69, 20);
            this.radioButton_50.TabIndex = 3;
            this.radioButton_50.TabStop = false;
            this.radioButton_50.Text = "50 hz";
            // 
            // radioButton_10
            // 
            this.radioButton_10.Location = new System.Drawing.Point(3, 55);
            this.radioButton_10.Name = "radioButton_10";
            this.radioButton_10.Size = new System.Drawing.Size(69, 20);
            this.radioButton_10.TabIndex = 2;
            this.radioButton_10.TabStop = false;
            this.radioButton_10.Text = "10 hz";
            // 
            // radioButton_5
            // 
            this.radioButton_5.Location = new System.Drawing.Point(3, 29);
            this.radioButton_5.Name = "radioButton_5";
            this.radioButton_5.Size = new System.Drawing.Size(69, 20);
            this.radioButton_5.TabIndex = 1;
            this.radioButton_5.TabStop = false;
            this.radioButton_5.Text = "5 hz";
            // 
            // radioButton_1
            // 
            this.radioButton_1.Location = new System.Drawing.Point(3, 3);
            this.radioButton_1.Name = "radioButton_1";
            this.radioButton_1.Size = new System.Drawing.Size(69, 20);
            this.radioButton_1.TabIndex = 0;
            this.radioButton_1.TabStop = false;
            this.radioButton_1.Text = "1 hz";
            // 
            // frequency_label
            // 
            this.frequency_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frequency_label.Location = new System.Drawing.Point(-98, 69);
            this.frequency_label.Name = "frequency_label";
            this.frequency_label.Size = new System.Drawing.Size(82, 20);
            this.frequency_label.Text = "frequency";
            // 
            // period_label
            // 
            this.period_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.period_label.Location = new System.Drawing.Point(-98, 39);
            this.period_label.Name = "period_label";
            this.period_label.Size = new System.Drawing.Size(82, 20);
            this.period_label.Text = "period";
            // 
            // partial_label
            // 
            this.partial_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partial_label.Location = new System.Drawing.Point(-98, 9);
            this.partial_label.Name = "partial_label";
            this.partial_label.Size = new System.Drawing.Size(82, 20);
            this.partial_label.Text = "partial count";
            // 
            // total_label
            // 
            this.total_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.total_label.Location = new System.Drawing.Point(-98, -21);
            this.total_label.Name = "total_label";
            this.total_label.Size = new System.Drawing.Size(82, 20);
            this.total_label.Text = "total count";
            // 
            // frequencyBox1
            // 
            this.frequencyBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frequencyBox1.Location = new System.Drawing.Point(-4, 69);
            this.frequencyBox1.Name = "frequencyBox1";
            this.frequencyBox1.Size = new System.Drawing.Size(73, 23);
            this.frequencyBox1.TabIndex = 21;
            // 
            // periodBox1
            // 
            this.periodBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.periodBox1.Location = new System.Drawing.Point(-4, 39);
            this.periodBox1.Name = "periodBox1";
            this.periodBox1.Size = new System.Drawing.Size(73, 23);
            this.periodBox1.TabIndex = 20;
            // 
            // partialBox1
            // 
            this.partialBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partialBox1.Location = new System.Drawing.Point(-4, 9);
            this.partialBox1.Name = "partialBox1";
            this.partialBox1.Size = new System.Drawing.Size(73, 23);
            this.partialBox1.TabIndex = 19;
            // 
            // totalBox1
            // 
            this.totalBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totalBox1.Location = new System.Drawing.Point(-4, -21);
            this.totalBox1.Name = "totalBox1";
            this.totalBox1.Size = new System.Drawing.Size(73, 23);
            this.totalBox1.TabIndex = 18;
            // 
            // totalBox2
            // 
            this.totalBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totalBox2.Location = new System.Drawing.Point(75, -21);
            this.totalBox2.Name = "totalBox2";
            this.totalBox2.Size = new System.Drawing.Size(73, 23);
            this.totalBox2.TabIndex = 22;
            // 
            // frequencyBox2
            // 
            this.frequencyBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frequencyBox2.Location = new System.Drawing.Point(75, 69);
            this.frequencyBox2.Name = "frequencyBox2";
            this.frequencyBox2.Size = new System.Drawing.Size(73, 23);
            this.frequencyBox2.TabIndex = 25;
            // 
            // periodBox2
            // 
            this.periodBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.periodBox2.Location = new System.Drawing.Point(75, 39);
            this.periodBox2.Name = "periodBox2";
            this.periodBox2.Size = new System.Drawing.Size(73, 23);
            this.periodBox2.TabIndex = 24;
            // 
            // partialBox2
            // 
            this.partialBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partialBox2.Location = new System.Drawing.Point(75, 9);
            this.partialBox2.Name = "partialBox2";
            this.partialBox2.Size = new System.Drawing.Size(73, 23);
            this.partialBox2.TabIndex = 23;
            // 
            // frequencyBox4
            // 
            this.frequencyBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frequencyBox4.Location = new System.Drawing.Point(233, 69);
            this.frequencyBox4.Name = "frequencyBox4";
            this.frequencyBox4.Size = new System.Drawing.Size(73, 23);
            this.frequencyBox4.TabIndex = 33;
            // 
            // periodBox4
            // 
            this.periodBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.periodBox4.Location = new System.Drawing.Point(233, 39);
            this.periodBox4.Name = "periodBox4";
            this.periodBox4.Size = new System.Drawing.Size(73, 23);
            this.periodBox4.TabIndex = 32;
            // 
            // partialBox4
            // 
            this.partialBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partialBox4.Location = new System.Drawing.Point(233, 9);
            this.partialBox4.Name = "partialBox4";
            this.partialBox4.Size = new System.Drawing.Size(73, 23);
            this.partialBox4.TabIndex = 31;
            // 
            // totalBox4
            // 
            this.totalBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totalBox4.Location = new System.Drawing.Point(233, -21);
            this.totalBox4.Name = "totalBox4";
            this.totalBox4.Size = new System.Drawing.Size(73, 23);
            this.totalBox4.TabIndex = 30;
            // 
            // frequencyBox3
            // 
            this.frequencyBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frequencyBox3.Location = new System.Drawing.Point(154, 69);
            this.frequencyBox3.Name = "frequencyBox3";
            this.frequencyBox3.Size = new System.Drawing.Size(73, 23);
            this.frequencyBox3.TabIndex = 29;
            // 
            // periodBox3
            // 
            this.periodBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.periodBox3.Location = new System.Drawing.Point(154, 39);
            this.periodBox3.Name = "periodBox3";
            this.periodBox3.Size = new System.Drawing.Size(73, 23);
            this.periodBox3.TabIndex = 28;
            // 
            // partialBox3
            // 
            this.partialBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partialBox3.Location = new System.Drawing.Point(154, 9);
            this.partialBox3.Name = "partialBox3";
            this.partialBox3.Size = new System.Drawing.Size(73, 23);
            this.partialBox3.TabIndex = 27;
            // 
            // totalBox3
            // 
            this.totalBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totalBox3.Location = new System.Drawing.Point(154, -21);
            this.totalBox3.Name = "totalBox3";
            this.totalBox3.Size = new System.Drawing.Size(73, 23);
            this.totalBox3.TabIndex = 26;
            // 
            // button_start
            // 
            this.button_start.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_start.BackColor = System.Drawing.Color.SteelBlue;
            this.button_start.Location = new System.Drawing.Point(26, 182);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(80, 26);
            this.button_start.TabIndex = 44;
            this.button_start.Text = "start";
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // button_stop
            // 
            this.button_stop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_stop.BackColor = System.Drawing.Color.SteelBlue;
            this.button_stop.Location = new System.Drawing.Point(26, 214);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(80, 26);
            this.button_stop.TabIndex = 45;
            this.button_stop.Text = "stop";
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonExit.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(99, 5);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(80, 151);
            this.buttonExit.TabIndex = 234;
            this.buttonExit.Text = "BACK";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // label_title
            // 
            this.label_title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_title.BackColor = System.Drawing.Color.White;
            this.label_title.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.label_title.Location = new System.Drawing.Point(5, 5);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(88, 151);
            this.label_title.Text = "- - - -";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // counter_auto_test
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(184, 161);
            this.ControlBox = false;
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.frequencyBox4);
            this.Controls.Add(this.periodBox4);
            this.Controls.Add(this.partialBox4);
            this.Controls.Add(this.totalBox4);
            this.Controls.Add(this.frequencyBox3);
            this.Controls.Add(this.periodBox3);
            this.Controls.Add(this.partialBox3);
            this.Controls.Add(this.totalBox3);
            this.Controls.Add(this.frequencyBox2);
            this.Controls.Add(this.periodBox2);
            this.Controls.Add(this.partialBox2);
            this.Controls.Add(this.totalBox2);
            this.Controls.Add(this.frequencyBox1);
            this.Controls.Add(this.periodBox1);
            this.Controls.Add(this.partialBox1);
            this.Controls.Add(this.totalBox1);
            this.Controls.Add(this.frequency_label);
            this.Controls.Add(this.period_label);
            this.Controls.Add(this.partial_label);
            this.Controls.Add(this.total_label);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "counter_auto_test";
            this.Text = "counter_auto_test";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.counter_auto_test_Closing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private void button_start_Click(object sender, EventArgs e)
        {
            // Join(0) returns true once the previous worker has finished, so pressing start during
            // a run does nothing.
            if (t != null && !t.Join(0))
                return;

            esegui_test = true;

            t = new Thread(CounterAutoTestThread);

            t.Start();



        }

        private void button_stop_Click(object sender, EventArgs e)
        {

            // Only the flag is cleared; the worker finishes its current 5 ms pass, then resets the
            // step to 0 and clears the radio marks.
            esegui_test = false;

        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            // Runs on the UI thread every 1000 ms; the four blocks take 16 I2C reads and the 2 ms
            // sleeps between them, during which the UI is blocked.
            refresh_all_counter();


        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Closing raises the Closing handler, which stops the worker and the timer.
            Close();
        }
    }

}
