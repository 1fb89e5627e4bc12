/*
 * Shows and sets the analog input and output of the board in one slot over I2C, and records
 * calibration points for them. The constructor reads the revision bytes and the shared
 * configuration register 92, with the output mode in bits 4-5 and the input mode in bits 0-1. It
 * then reads the output setpoint (88), the input reading (84) and eight calibration words (100 to
 * 128). The mode selectors and counts checkboxes go through set_adc_configuration or
 * set_dac_configuration, which rewrite register 92 through update_config_register and then reset
 * labels, ranges and step tables. dac_config_val and adc_config_val hold both modes, because every
 * write of register 92 carries the two of them together.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TestSoltarex
{
    public class test_ADcount : System.Windows.Forms.Form
    {
        // slot number

        private int n_slot=0;

        /// <summary>
        /// Filled in reversed byte order from a 4-byte read at register 0: rev_ADC[0] comes from
        /// byte 3 and rev_ADC[2] from byte 1. The array stays all zero when that read fails.
        /// </summary>
        byte[]    rev_ADC = new byte[6];
        /// <summary>
        /// Returns the middle revision byte, which sel_dac_config uses to pick a 12-bit or 16-bit
        /// counts range.
        /// </summary>
        private byte get_rev_ADC()
        {
            return rev_ADC[1]; 
        }

        //configuration register
        private byte dac_config_val=0;            
        /// <summary>
        /// Both values are 2-bit mode codes (0..3) taken from register 92 and written back there as
        /// a pair.
        /// </summary>
        private byte adc_config_val=0;

        // increment step
        private decimal[] current_sel;
        /// <summary>
        /// The five step tables used by the coarse and fine buttons, one per output mode;
        /// current_sel points at the active table.
        /// </summary>
        private decimal[] Voltage_inc_val={2,10,100,1000,10000};
        private decimal[] Current_inc_val={5,50,1000,4000,16000};
        private decimal[] Counts_inc_val={1,10,100,1000,4095};
        private decimal[] Counts_inc_val_16bit={1,10,100,1000,10000,65535};
        /// <summary>
        /// Index into current_sel; the coarse and fine buttons keep it within 0..4.
        /// </summary>
        private int index_sel=0;
        
        public test_ADcount(int n)
        {
            // Scratch buffer reused for both the 4-byte revision read and the one-byte
            // configuration read.
            byte[] c=new byte[40];
			
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            n_slot=n; // slot number
            
            // Only a return value of 1 counts as success.
            if(i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot),0,c,4)==1)
            {
            	rev_ADC[0]=c[3];
            	rev_ADC[1]=c[2];
            	rev_ADC[2]=c[1];
            }
            
            // Default step table for when the configuration read below fails.
            current_sel=Voltage_inc_val;
            if(i2c_slot.Instance.I2CReadByte(i2c_slot.Instance.addr_exp(n_slot),92,c)==1)
            {
            	// Example: a register value of 0x21 gives output mode (0x21/16)&3 = 2 and input
            	// mode 0x21&3 = 1.
            	dac_config_val=(byte)((c[0]/16) &3);
            	adc_config_val=(byte)( c[0]     & 3);
            	
            	// When this read fails, sel_dac_config is never called and the coarse and fine
            	// buttons keep the voltage steps of output mode 0, set above.
            	sel_dac_config(dac_config_val);
            	// Both modes are stored before the selectors are set. Setting SelectedIndex raises
            	// SelectedItemChanged, and the handlers then find the mode unchanged, so they
            	// write nothing back to register 92.
            	sel_adc_config(adc_config_val);
            }
            
            // Runs after sel_dac_config so the value read is checked against the range of the
            // current mode.
            read_dac_register();
            
            // Register 84 is read as a signed word; timer1_Tick refreshes it every second.
            adcValueBox.Text       = string.Format("{0}",i2c_slot.Instance.read_signed_word_reg(n_slot,84));
            
            // The calibration points are word registers 4 apart: input 100/104 (voltage) and
            // 108/112 (current), output 116/120 (voltage) and 124/128 (current).
            text_0vin.Text  = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,100));
            text_10vin.Text = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,104));
            
            text_4iin.Text  = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,108));
            text_20iin.Text = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,112));

            text_0vout.Text  = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,116));
            text_10vout.Text  = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,120));

            text_4iout.Text  = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,124));
            text_20iout.Text  = string.Format("{0}",i2c_slot.Instance.read_word_reg(n_slot,128));            
        }
        
        /// <summary>
        /// Loads register 88 into the up-down control with the control disabled, so
        /// dacValueUpDown_ValueChanged does not write the value straight back. A value outside the
        /// current Minimum..Maximum is dropped, and the control keeps its previous value.
        /// </summary>
        private void read_dac_register()
        {
        	decimal val=-1;
			dacValueUpDown.Enabled=false;
            val=i2c_slot.Instance.read_word_reg(n_slot,88);
            if((val>=dacValueUpDown.Minimum) && (val<=dacValueUpDown.Maximum))
            {
                dacValueUpDown.Value=val;
            }
        	dacValueUpDown.Enabled=true;
        }
        /// <summary>
        /// Packs output mode into the high nibble and input mode into the low nibble of byte 0. For
        /// example, output 1 and input 2 give 0x12, or 0x92 with program set.
        /// </summary>
        private void update_config_register(bool program)
        {
        	byte[] tx_register =new byte[40];
            // DAC configuration
            tx_register[0] = (byte)((dac_config_val & 0xF) * 16);
            // ADC configuration
            tx_register[0]+= (byte)(adc_config_val & 0xF);
            
            if(program)
            {
            	// Bit 7 is set only from button_store_Click.
            	tx_register[0]|=0x80;
            }
            
            tx_register[1] = 0;
            tx_register[2] = 0;
            tx_register[3] = 0;

            // Writes 4 bytes starting at register 92, so bytes 1..3 are always sent as zero. A
            // failed write is shown only by the yellow background.
            if(i2c_slot.Instance.I2CWriteMultipleByte(i2c_slot.Instance.addr_exp(n_slot),92,tx_register,4) != 1)        
            {
                dacValueUpDown.BackColor = Color.LightYellow;
            }        	
        }
        // event update dac_value 
        void dacValueUpDown_ValueChanged(object sender, EventArgs e)
        {
			// Disabled means the value is being set by code (read_dac_register or
			// set_dac_configuration), and nothing is written to the board.
			if(dacValueUpDown.Enabled==true)
			{
		        // Each user change is written at once to register 88.
		        if(i2c_slot.Instance.write_word_reg(n_slot,88,dacValueUpDown.Value)==false)
		        {
		            dacValueUpDown.BackColor = Color.LightYellow;
		        }
		    }
        }
        
        /// <summary>
        /// Moves one entry coarser in current_sel. For example, in voltage mode at index 2 (step
        /// 100), one click gives index 3 and step 1000.
        /// </summary>
        void dacincbutton_Click(object sender, System.EventArgs e)
        {
            if(index_sel < 4) 
                index_sel++;
            dacValueUpDown.Increment=current_sel[index_sel];
            label_adjustment.Text=dacValueUpDown.Increment.ToString();
        }
        /// <summary>
        /// Moves one entry finer, stopping at the first entry of the table.
        /// </summary>
        void dacdecbutton_Click(object sender, System.EventArgs e)
        {
            if(index_sel > 0) 
                index_sel--;
            dacValueUpDown.Increment=current_sel[index_sel];
            label_adjustment.Text=dacValueUpDown.Increment.ToString();
        }
        
        /// <summary>
        /// Updates only labels and the selector. Codes 2 and 3 leave SelectedIndex alone because
        /// the selector lists only Voltage and Current.
        /// </summary>
        private void sel_adc_config(byte cfg_reg)
        {
            switch(cfg_reg)
            {
                case 0:
                    adc_config.SelectedIndex=0;
                    adc_config.Text="Voltage";
                    label_adc_value.Text="value (mV)";
                    label_dip_switch.Text="jumper J14 (1-2)";
                    break;
                case 1:
                    adc_config.SelectedIndex = 1;
                    adc_config.Text="Current";
                    label_adc_value.Text="value (mA*1000)";
                    label_dip_switch.Text="jumper J14 (2-3)";
                    break;
                case 2:
                    label_adc_value.Text="value";
                    break;
                case 3:
                    adc_config.Text="counts";
                    label_adc_value.Text="value";
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Ticking "counts (calib)" forces the input into mode 2 whatever the selector shows. The
        /// register is written only when the mode actually changes, with the store bit clear, and
        /// unticking it writes nothing while the selector shows no mode (a counts mode read at open).
        /// </summary>
        private void set_adc_configuration()
        {
        	// Mode requested by the user: the selector index, or 2 when the counts box is ticked.
        	int val;
        	
        	if(adccount_en.Checked==false)
               	val=adc_config.SelectedIndex;
            else
               val=2; // counts
           
            // SelectedIndex is -1 when the selector shows nothing, and that case is skipped.
            if(val>=0 && adc_config_val!=val)
            {
                adc_config_val=(byte)val;
                
                // update eeprom register
                update_config_register(false);
                // update configuration
                sel_adc_config(adc_config_val);
            }
        }
        
        void adc_config_SelectedItemChanged(object sender, EventArgs e)
        {
            // update custom fields
            set_adc_configuration();
            // Runs after the configuration step so the calibration fields match the new selector
            // position.
            visible_adc_fields();
        }
        
        /// <summary>
        /// Every path resets the step to the finest entry of the new table. Any code other than
        /// 0..3 leaves current_sel as it was.
        /// </summary>
        private void sel_dac_config(byte cfg_reg)
        {
            // Changing Minimum or Maximum can clamp Value and raise ValueChanged. That only writes
            // to register 88 while the control is enabled.
            switch(cfg_reg)
            {
                case 0:
                    dac_config.SelectedIndex=0;
                    label_dac_value.Text="value (mV)";
                    // Voltage mode allows -1000..10000 on the setpoint and hides the output
                    // calibration buttons.
                    dacValueUpDown.Minimum=-1000;
                    dacValueUpDown.Maximum=10000;
                    current_sel=Voltage_inc_val;
                    button_0vout_set.Visible=false;
                    button_10vout_set.Visible=false;
                    button_4iout_set.Visible=false;
                    button_20iout_set.Visible=false;
                    
                    break;
                case 1:
                    dac_config.SelectedIndex = 1;
                    label_dac_value.Text="value (mA*1000)";
                    dacValueUpDown.Minimum=0;
                    dacValueUpDown.Maximum=20000;
                    current_sel=Current_inc_val;
                    button_0vout_set.Visible=false;
                    button_10vout_set.Visible=false;
                    button_4iout_set.Visible=false;
                    button_20iout_set.Visible=false;
                    break;
                case 2:
                    label_dac_value.Text="value";
                    dacValueUpDown.Minimum=0;
                    // A revision byte of 1 selects the 4095 limit and the 5-entry table; any other
                    // value, including 0 after a failed read, selects 65535 and the 6-entry table.
                    if(get_rev_ADC()==1)
                    {
                    	dacValueUpDown.Maximum=4095;
                    	current_sel=Counts_inc_val;
                    }
                    else
                    {
                    	dacValueUpDown.Maximum=65535;
                    	current_sel=Counts_inc_val_16bit;
                    }

                    break;
                    
                 case 3:
                    label_dac_value.Text="value";
                    // Setting Value raises ValueChanged, which writes 0 to register 88 if the
                    // control is enabled at that moment.
                    dacValueUpDown.Value=0;
                    current_sel=Counts_inc_val;
                    dacValueUpDown.ReadOnly=true;
                    break;
                                        	
                default:
                    break;
            }
            // Whatever the table, the step starts again at its finest entry.
            index_sel=0;
            dacValueUpDown.Increment=current_sel[index_sel];
            label_adjustment.Text=dacValueUpDown.Increment.ToString();
        }
        
        /// <summary>
        /// Same rule as the input side: the counts checkbox forces mode 2 and only a change to a
        /// shown mode is written.
        /// </summary>
        private void set_dac_configuration()
        {
        	int val;
			
			if(daccount_en.Checked==false)
			{
				val=dac_config.SelectedIndex;
			}
			else
			{
			    val=2; //counts
			}
	
			// Like the input side, -1 (no selection) and an unchanged mode write nothing.
			if(val >= 0 && dac_config_val != val)
			{
                dac_config_val=(byte)val;				
				
				// update eeprom register
				update_config_register(false);
				
				// Waits 200 ms between writing register 92 and re-reading register 88.
				System.Threading.Thread.Sleep(200);
				
				// Disabled while sel_dac_config changes the range and read_dac_register loads the
				// new value, so neither gets written back to register 88.
				dacValueUpDown.Enabled=false;
				
				//update config
				sel_dac_config(dac_config_val);
				// update value
				read_dac_register();
                // enable updwondown control
                dacValueUpDown.Enabled = true;
			}
        }                
        
        /// <summary>
        /// Writes the configuration before choosing which calibration fields to show.
        /// </summary>
        void dac_config_SelectedItemChanged(object sender, EventArgs e)
        {
            set_dac_configuration();
            visible_dac_fields();
        }
        
        /// <summary>
        /// Leaves calibration by clearing both counts boxes, falls back to the selected voltage or
        /// current modes (a side with none selected keeps its mode), and then writes register 92
        /// once more with the store bit set.
        /// </summary>
        void button_store_Click(object sender, EventArgs e)
        {
            // Clearing daccount_en raises CheckStateChanged, which already runs
            // visible_dac_fields, set_dac_configuration and set_store_button; the calls that
            // follow repeat that work.
            daccount_en.Checked=false;
            set_dac_configuration();
            visible_dac_fields();
            
            // adccount_en is wired to Click, which does not fire when Checked is set in code, so
            // the input side needs these explicit calls.
            adccount_en.Checked=false;
            visible_adc_fields();
            set_adc_configuration();
            
            // update register
            update_config_register(true);
            // Disabled here because the store button can stay enabled when the output checkbox
            // handler runs while the input box is still ticked.
            button_store.Enabled=false;
        }
        //
        // Event ADC conversion
        //
        
        void timer1_Tick(object sender, EventArgs e)
        {
            // Ticks every 1000 ms from form creation; the timer is enabled in InitializeComponent.
            adcValueBox.Text       = string.Format("{0}",i2c_slot.Instance.read_signed_word_reg(n_slot,84));
        }
        
        void button_0vout_set_Click(object sender, EventArgs e)
        {
        	// Records the current output setpoint as the 0 V output calibration point, both on
        	// screen and in register 116.
        	text_0vout.Text=dacValueUpDown.Value.ToString();
            i2c_slot.Instance.write_word_reg(n_slot,116,dacValueUpDown.Value);
        }
        
        void button_10vout_set_Click(object sender, EventArgs e)
        {
        	text_10vout.Text=dacValueUpDown.Value.ToString();
            i2c_slot.Instance.write_word_reg(n_slot,120,dacValueUpDown.Value);
        }
        
        void button_0vin_set_Click(object sender, EventArgs e)
        {
        	// The input calibration handlers copy the text shown in adcValueBox and parse it back
        	// into a decimal for the register write.
        	text_0vin.Text=adcValueBox.Text;
            i2c_slot.Instance.write_word_reg(n_slot,100,decimal.Parse(adcValueBox.Text));
        }

        void button_10vin_set_Click(object sender, EventArgs e)
        {
        	text_10vin.Text=adcValueBox.Text;
            i2c_slot.Instance.write_word_reg(n_slot,104,decimal.Parse(adcValueBox.Text));
        }
        
        void button_4iout_set_Click(object sender, EventArgs e)
        {
        	text_4iout.Text=dacValueUpDown.Value.ToString();
            i2c_slot.Instance.write_word_reg(n_slot,124,dacValueUpDown.Value);
        }
        
        void button_20iout_set_Click(object sender, EventArgs e)
        {
        	text_20iout.Text=dacValueUpDown.Value.ToString();
            i2c_slot.Instance.write_word_reg(n_slot,128,dacValueUpDown.Value);
        }
        
        void button_4iin_set_Click(object sender, EventArgs e)
        {
        	text_4iin.Text=adcValueBox.Text;
            i2c_slot.Instance.write_word_reg(n_slot,108,decimal.Parse(adcValueBox.Text));
        }

        void button_20iin_set_Click(object sender, EventArgs e)
        {
        	text_20iin.Text=adcValueBox.Text;
            i2c_slot.Instance.write_word_reg(n_slot,112,decimal.Parse(adcValueBox.Text));
        }
        
        /// <summary>
        /// Paired fields share screen positions (for example 0 V and 4 mA input both sit at y
        /// 259-262). So all twelve are hidden first, and at most one group of six is shown.
        /// </summary>
        private void visible_adc_fields()
        {
          // adc calibration
        	button_0vin_set.Visible=false;
        	button_10vin_set.Visible=false;
        	text_0vin.Visible=false;
        	text_10vin.Visible=false;
        	label_0vin.Visible=false;
        	label_10vin.Visible=false;
        	button_4iin_set.Visible=false;
        	button_20iin_set.Visible=false;
        	text_4iin.Visible=false;
        	text_20iin.Visible=false;
        	label_4iin.Visible=false;
        	label_20iin.Visible=false;
        	
            if(adccount_en.Checked==true)
            {
            	// Index 0 shows the voltage points; any other index, including -1, shows the
            	// current points.
            	if(adc_config.SelectedIndex==0)
	            {
		        	button_0vin_set.Visible=true;
		        	button_10vin_set.Visible=true;
		        	text_0vin.Visible=true;
		        	text_10vin.Visible=true;
		        	label_0vin.Visible=true;
		        	label_10vin.Visible=true;
	            }
	            else
	            {
		        	button_4iin_set.Visible=true;
		        	button_20iin_set.Visible=true;
		        	text_4iin.Visible=true;
		        	text_20iin.Visible=true;
		        	label_4iin.Visible=true;
		        	label_20iin.Visible=true;	            	
	            }
            }
        }
        
        /// <summary>
        /// Shows the calibration fields before switching the input to counts mode, then updates the
        /// store button.
        /// </summary>
        void adccount_en_Click(object sender, EventArgs e)
        {
            visible_adc_fields();
            set_adc_configuration();
            set_store_button();
        }
        
        private void visible_dac_fields()
        {
          // dac calibration
        	button_0vout_set.Visible=false;
        	button_10vout_set.Visible=false;
        	text_0vout.Visible=false;
        	text_10vout.Visible=false;
        	label_0vout.Visible=false;
        	label_10vout.Visible=false;
        	button_4iout_set.Visible=false;
        	button_20iout_set.Visible=false;
        	text_4iout.Visible=false;
        	text_20iout.Visible=false;
        	label_4iout.Visible=false;
        	label_20iout.Visible=false;
        	
            if(daccount_en.Checked==true)
            {
            	if(dac_config.SelectedIndex==0)
	            {
		        	button_0vout_set.Visible=true;
		        	button_10vout_set.Visible=true;
		        	text_0vout.Visible=true;
		        	text_10vout.Visible=true;
		        	label_0vout.Visible=true;
		        	label_10vout.Visible=true;
	            }
	            else
	            {
		        	button_4iout_set.Visible=true;
		        	button_20iout_set.Visible=true;
		        	text_4iout.Visible=true;
		        	text_20iout.Visible=true;
		        	label_4iout.Visible=true;
		        	label_20iout.Visible=true;	            	
	            }
            }
        }
        
        void daccount_en_CheckStateChanged(object sender, EventArgs e)
        {
            visible_dac_fields();
            set_dac_configuration();
            set_store_button();
        }
        
        /// <summary>
        /// Store is enabled while either counts box is ticked.
        /// </summary>
        private void set_store_button()
        {
            if((daccount_en.Checked==true) ||
               (adccount_en.Checked==true))
            {
                button_store.Enabled=true;
            }
            else
            {
                button_store.Enabled=false;                
            }
        }
        
        void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				// timer1 is created without a container, so it is disposed here directly.
				timer1.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.label_0vin = new System.Windows.Forms.Label();
            this.label_10vin = new System.Windows.Forms.Label();
            this.label_4iin = new System.Windows.Forms.Label();
            this.label_20iin = new System.Windows.Forms.Label();
            this.label_20iout = new System.Windows.Forms.Label();
            this.label_4iout = new System.Windows.Forms.Label();
            this.label_10vout = new System.Windows.Forms.Label();
            this.label_0vout = new System.Windows.Forms.Label();
            this.text_20iin = new System.Windows.Forms.TextBox();
            this.text_4iin = new System.Windows.Forms.TextBox();
            this.text_10vin = new System.Windows.Forms.TextBox();
            this.text_0vin = new System.Windows.Forms.TextBox();
            this.text_20iout = new System.Windows.Forms.TextBox();
            this.text_4iout = new System.Windows.Forms.TextBox();
            this.text_10vout = new System.Windows.Forms.TextBox();
            this.text_0vout = new System.Windows.Forms.TextBox();
            this.label_dac_config = new System.Windows.Forms.Label();
            this.label_adc_config = new System.Windows.Forms.Label();
            this.label_adc_value = new System.Windows.Forms.Label();
            this.adcValueBox = new System.Windows.Forms.TextBox();
            this.label_dac_value = new System.Windows.Forms.Label();
            this.dacValueUpDown = new System.Windows.Forms.NumericUpDown();
            this.dacincbutton = new System.Windows.Forms.Button();
            this.dacdecbutton = new System.Windows.Forms.Button();
            this.adc_config = new System.Windows.Forms.DomainUpDown();
            this.dac_config = new System.Windows.Forms.DomainUpDown();
            this.label_adjustment = new System.Windows.Forms.Label();
            this.button_store = new System.Windows.Forms.Button();
            this.button_0vout_set = new System.Windows.Forms.Button();
            this.button_10vout_set = new System.Windows.Forms.Button();
            this.button_4iout_set = new System.Windows.Forms.Button();
            this.button_20iout_set = new System.Windows.Forms.Button();
            this.button_20iin_set = new System.Windows.Forms.Button();
            this.button_4iin_set = new System.Windows.Forms.Button();
            this.button_10vin_set = new System.Windows.Forms.Button();
            this.button_0vin_set = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.label_dip_switch = new System.Windows.Forms.Label();
            this.adccount_en = new System.Windows.Forms.CheckBox();
            this.daccount_en = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label_title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_0vin
            // 
            this.label_0vin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_0vin.BackColor = System.Drawing.Color.White;
            this.label_0vin.Location = new System.Drawing.Point(212, 262);
            this.label_0vin.Name = "label_0vin";
            this.label_0vin.Size = new System.Drawing.Size(80, 20);
            this.label_0vin.Text = "0 V(Vin)";
            this.label_0vin.Visible = false;
            // 
            // label_10vin
            // 
            this.label_10vin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_10vin.BackColor = System.Drawing.Color.White;
            this.label_10vin.Location = new System.Drawing.Point(212, 285);
            this.label_10vin.Name = "label_10vin";
            this.label_10vin.Size = new System.Drawing.Size(80, 20);
            this.label_10vin.Text = "10 V(Vin)";
            this.label_10vin.Visible = false;
            // 
            // label_4iin
            // 
            this.label_4iin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_4iin.BackColor = System.Drawing.Color.White;
            this.label_4iin.Location = new System.Drawing.Point(212, 262);
            this.label_4iin.Name = "label_4iin";
            this.label_4iin.Size = new System.Drawing.Size(80, 20);
            this.label_4iin.Text = "4 mA(Iin)";
            this.label_4iin.Visible = false;
            // 
            // label_20iin
            // 
            this.label_20iin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_20iin.BackColor = System.Drawing.Color.White;
            this.label_20iin.Location = new System.Drawing.Point(212, 285);
            this.label_20iin.Name = "label_20iin";
            this.label_20iin.Size = new System.Drawing.Size(80, 20);
            this.label_20iin.Text = "20 mA(Iin)";
            this.label_20iin.Visible = false;
            // 
            // label_20iout
            // 
            this.label_20iout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_20iout.BackColor = System.Drawing.Color.White;
            this.label_20iout.Location = new System.Drawing.Point(477, 285);
            this.label_20iout.Name = "label_20iout";
            this.label_20iout.Size = new System.Drawing.Size(80, 20);
            this.label_20iout.Text = "20 mA(Iout)";
            this.label_20iout.Visible = false;
            // 
            // label_4iout
            // 
            this.label_4iout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_4iout.BackColor = System.Drawing.Color.White;
            this.label_4iout.Location = new System.Drawing.Point(477, 259);
            this.label_4iout.Name = "label_4iout";
            this.label_4iout.Size = new System.Drawing.Size(80, 20);
            this.label_4iout.Text = "4 mA(Iout)";
            this.label_4iout.Visible = false;
            // 
            // label_10vout
            // 
            this.label_10vout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_10vout.BackColor = System.Drawing.Color.White;
            this.label_10vout.Location = new System.Drawing.Point(477, 285);
            this.label_10vout.Name = "label_10vout";
            this.label_10vout.Size = new System.Drawing.Size(80, 20);
            this.label_10vout.Text = "10 V(Vout)";
            this.label_10vout.Visible = false;
            // 
            // label_0vout
            // 
            this.label_0vout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_0vout.BackColor = System.Drawing.Color.White;
            this.label_0vout.Location = new System.Drawing.Point(477, 262);
            this.label_0vout.Name = "label_0vout";
            this.label_0vout.Size = new System.Drawing.Size(80, 20);
            this.label_0vout.Text = "0 V(Vout)";
            this.label_0vout.Visible = false;
            // 
            // text_20iin
            // 
            this.text_20iin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_20iin.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_20iin.Location = new System.Drawing.Point(298, 282);
            this.text_20iin.Name = "text_20iin";
            this.text_20iin.Size = new System.Drawing.Size(82, 26);
            this.text_20iin.TabIndex = 27;
            this.text_20iin.Text = " ";
            this.text_20iin.Visible = false;
            // 
            // text_4iin
            // 
            this.text_4iin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_4iin.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_4iin.Location = new System.Drawing.Point(298, 259);
            this.text_4iin.Name = "text_4iin";
            this.text_4iin.Size = new System.Drawing.Size(82, 26);
            this.text_4iin.TabIndex = 26;
            this.text_4iin.Text = " ";
            this.text_4iin.Visible = false;
            // 
            // text_10vin
            // 
            this.text_10vin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_10vin.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_10vin.Location = new System.Drawing.Point(298, 282);
            this.text_10vin.Name = "text_10vin";
            this.text_10vin.Size = new System.Drawing.Size(82, 26);
            this.text_10vin.TabIndex = 25;
            this.text_10vin.Visible = false;
            // 
            // text_0vin
            // 
            this.text_0vin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_0vin.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_0vin.Location = new System.Drawing.Point(298, 259);
            this.text_0vin.Name = "text_0vin";
            this.text_0vin.Size = new System.Drawing.Size(82, 26);
            this.text_0vin.TabIndex = 24;
            this.text_0vin.Text = " ";
            this.text_0vin.Visible = false;
            // 
            // text_20iout
            // 
            this.text_20iout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_20iout.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_20iout.Location = new System.Drawing.Point(563, 282);
            this.text_20iout.Name = "text_20iout";
            this.text_20iout.Size = new System.Drawing.Size(82, 26);
            this.text_20iout.TabIndex = 42;
            this.text_20iout.Text = " ";
            this.text_20iout.Visible = false;
            // 
            // text_4iout
            // 
            this.text_4iout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_4iout.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_4iout.Location = new System.Drawing.Point(563, 259);
            this.text_4iout.Name = "text_4iout";
            this.text_4iout.Size = new System.Drawing.Size(82, 26);
            this.text_4iout.TabIndex = 41;
            this.text_4iout.Text = " ";
            this.text_4iout.Visible = false;
            // 
            // text_10vout
            // 
            this.text_10vout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_10vout.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_10vout.Location = new System.Drawing.Point(563, 282);
            this.text_10vout.Name = "text_10vout";
            this.text_10vout.Size = new System.Drawing.Size(82, 26);
            this.text_10vout.TabIndex = 40;
            this.text_10vout.Text = " ";
            this.text_10vout.Visible = false;
            // 
            // text_0vout
            // 
            this.text_0vout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.text_0vout.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.text_0vout.Location = new System.Drawing.Point(563, 259);
            this.text_0vout.Name = "text_0vout";
            this.text_0vout.Size = new System.Drawing.Size(82, 26);
            this.text_0vout.TabIndex = 39;
            this.text_0vout.Text = " ";
            this.text_0vout.Visible = false;
            // 
            // label_dac_config
            // 
            this.label_dac_config.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_dac_config.BackColor = System.Drawing.Color.White;
            this.label_dac_config.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.label_dac_config.Location = new System.Drawing.Point(477, 54);
            this.label_dac_config.Name = "label_dac_config";
            this.label_dac_config.Size = new System.Drawing.Size(210, 24);
            this.label_dac_config.Text = "Output Configuration";
            this.label_dac_config.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_adc_config
            // 
            this.label_adc_config.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_adc_config.BackColor = System.Drawing.Color.White;
            this.label_adc_config.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.label_adc_config.Location = new System.Drawing.Point(212, 54);
            this.label_adc_config.Name = "label_adc_config";
            this.label_adc_config.Size = new System.Drawing.Size(210, 24);
            this.label_adc_config.Text = "Input Configuration";
            this.label_adc_config.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_adc_value
            // 
            this.label_adc_value.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_adc_value.BackColor = System.Drawing.Color.White;
            this.label_adc_value.Location = new System.Drawing.Point(212, 173);
            this.label_adc_value.Name = "label_adc_value";
            this.label_adc_value.Size = new System.Drawing.Size(104, 30);
            this.label_adc_value.Text = "value";
            // 
            // adcValueBox
            // 
            this.adcValueBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.adcValueBox.BackColor = System.Drawing.SystemColors.Control;
            this.adcValueBox.Location = new System.Drawing.Point(322, 173);
            this.adcValueBox.Name = "adcValueBox";
            this.adcValueBox.ReadOnly = true;
            this.adcValueBox.Size = new System.Drawing.Size(100, 23);
            this.adcValueBox.TabIndex = 84;
            this.adcValueBox.Text = "0";
            // 
            // label_dac_value
            // 
            this.label_dac_value.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_dac_value.BackColor = System.Drawing.Color.White;
            this.label_dac_value.Location = new System.Drawing.Point(477, 175);
            this.label_dac_value.Name = "label_dac_value";
            this.label_dac_value.Size = new System.Drawing.Size(104, 28);
            this.label_dac_value.Text = "value";
            // 
            // dacValueUpDown
            // 
            this.dacValueUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dacValueUpDown.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.dacValueUpDown.Location = new System.Drawing.Point(587, 169);
            this.dacValueUpDown.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.dacValueUpDown.Name = "dacValueUpDown";
            this.dacValueUpDown.Size = new System.Drawing.Size(100, 27);
            this.dacValueUpDown.TabIndex = 86;
            this.dacValueUpDown.ValueChanged += new System.EventHandler(this.dacValueUpDown_ValueChanged);
            // 
            // dacincbutton
            // 
            this.dacincbutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dacincbutton.Location = new System.Drawing.Point(587, 203);
            this.dacincbutton.Name = "dacincbutton";
            this.dacincbutton.Size = new System.Drawing.Size(49, 20);
            this.dacincbutton.TabIndex = 88;
            this.dacincbutton.Text = "coarse";
            this.dacincbutton.Click += new System.EventHandler(this.dacincbutton_Click);
            // 
            // dacdecbutton
            // 
            this.dacdecbutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dacdecbutton.Location = new System.Drawing.Point(638, 203);
            this.dacdecbutton.Name = "dacdecbutton";
            this.dacdecbutton.Size = new System.Drawing.Size(49, 20);
            this.dacdecbutton.TabIndex = 89;
            this.dacdecbutton.Text = "fine";
            this.dacdecbutton.Click += new System.EventHandler(this.dacdecbutton_Click);
            // 
            // adc_config
            // 
            this.adc_config.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.adc_config.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.adc_config.Items.Add("Voltage");
            this.adc_config.Items.Add("Current");
            this.adc_config.Location = new System.Drawing.Point(322, 91);
            this.adc_config.Name = "adc_config";
            this.adc_config.Size = new System.Drawing.Size(100, 27);
            this.adc_config.TabIndex = 103;
            this.adc_config.SelectedItemChanged += new System.EventHandler(this.adc_config_SelectedItemChanged);
            // 
            // dac_config
            // 
            this.dac_config.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dac_config.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.dac_config.Items.Add("Voltage");
            this.dac_config.Items.Add("Current");
            this.dac_config.Location = new System.Drawing.Point(587, 91);
            this.dac_config.Name = "dac_config";
            this.dac_config.Size = new System.Drawing.Size(100, 27);
            this.dac_config.TabIndex = 104;
            this.dac_config.SelectedItemChanged += new System.EventHandler(this.dac_config_SelectedItemChanged);
            // 
            // label_adjustment
            // 
            this.label_adjustment.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_adjustment.BackColor = System.Drawing.Color.White;
            this.label_adjustment.Location = new System.Drawing.Point(543, 203);
            this.label_adjustment.Name = "label_adjustment";
            this.label_adjustment.Size = new System.Drawing.Size(38, 20);
            // 
            // button_store
            // 
            this.button_store.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_store.Enabled = false;
            this.button_store.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.button_store.Location = new System.Drawing.Point(351, 357);
            this.button_store.Name = "button_store";
            this.button_store.Size = new System.Drawing.Size(221, 30);
            this.button_store.TabIndex = 119;
            this.button_store.Text = "store configuration";
            this.button_store.Click += new System.EventHandler(this.button_store_Click);
            // 
            // button_0vout_set
            // 
            this.button_0vout_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_0vout_set.Location = new System.Drawing.Point(651, 259);
            this.button_0vout_set.Name = "button_0vout_set";
            this.button_0vout_set.Size = new System.Drawing.Size(41, 20);
            this.button_0vout_set.TabIndex = 120;
            this.button_0vout_set.Text = "set";
            this.button_0vout_set.Visible = false;
            this.button_0vout_set.Click += new System.EventHandler(this.button_0vout_set_Click);
            // 
            // button_10vout_set
            // 
            this.button_10vout_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_10vout_set.Location = new System.Drawing.Point(651, 285);
            this.button_10vout_set.Name = "button_10vout_set";
            this.button_10vout_set.Size = new System.Drawing.Size(41, 20);
            this.button_10vout_set.TabIndex = 121;
            this.button_10vout_set.Text = "set";
            this.button_10vout_set.Visible = false;
            this.button_10vout_set.Click += new System.EventHandler(this.button_10vout_set_Click);
            // 
            // button_4iout_set
            // 
            this.button_4iout_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_4iout_set.Location = new System.Drawing.Point(651, 259);
            this.button_4iout_set.Name = "button_4iout_set";
            this.button_4iout_set.Size = new System.Drawing.Size(41, 20);
            this.button_4iout_set.TabIndex = 122;
            this.button_4iout_set.Text = "set";
            this.button_4iout_set.Visible = false;
            this.button_4iout_set.Click += new System.EventHandler(this.button_4iout_set_Click);
            // 
            // button_20iout_set
            // 
            this.button_20iout_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_20iout_set.Location = new System.Drawing.Point(651, 285);
            this.button_20iout_set.Name = "button_20iout_set";
            this.button_20iout_set.Size = new System.Drawing.Size(41, 20);
            this.button_20iout_set.TabIndex = 123;
            this.button_20iout_set.Text = "set";
            this.button_20iout_set.Visible = false;
            this.button_20iout_set.Click += new System.EventHandler(this.button_20iout_set_Click);
            // 
            // button_20iin_set
            // 
            this.button_20iin_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_20iin_set.Location = new System.Drawing.Point(386, 285);
            this.button_20iin_set.Name = "button_20iin_set";
            this.button_20iin_set.Size = new System.Drawing.Size(41, 20);
            this.button_20iin_set.TabIndex = 141;
            this.button_20iin_set.Text = "set";
            this.button_20iin_set.Visible = false;
            this.button_20iin_set.Click += new System.EventHandler(this.button_20iin_set_Click);
            // 
            // button_4iin_set
            // 
            this.button_4iin_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_4iin_set.Location = new System.Drawing.Point(386, 259);
            this.button_4iin_set.Name = "button_4iin_set";
            this.button_4iin_set.Size = new System.Drawing.Size(41, 20);
            this.button_4iin_set.TabIndex = 140;
            this.button_4iin_set.Text = "set";
            this.button_4iin_set.Visible = false;
            this.button_4iin_set.Click += new System.EventHandler(this.button_4iin_set_Click);
            // 
            // button_10vin_set
            // 
            this.button_10vin_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_10vin_set.Location = new System.Drawing.Point(386, 285);
            this.button_10vin_set.Name = "button_10vin_set";
            this.button_10vin_set.Size = new System.Drawing.Size(41, 20);
            this.button_10vin_set.TabIndex = 139;
            this.button_10vin_set.Text = "set";
            this.button_10vin_set.Visible = false;
            this.button_10vin_set.Click += new System.EventHandler(this.button_10vin_set_Click);
            // 
            // button_0vin_set
            // 
            this.button_0vin_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_0vin_set.Location = new System.Drawing.Point(386, 259);
            this.button_0vin_set.Name = "button_0vin_set";
            this.button_0vin_set.Size = new System.Drawing.Size(41, 20);
            this.button_0vin_set.TabIndex = 138;
            this.button_0vin_set.Text = "set";
            this.button_0vin_set.Visible = false;
            this.button_0vin_set.Click += new System.EventHandler(this.button_0vin_set_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label_dip_switch
            // 
            this.label_dip_switch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_dip_switch.BackColor = System.Drawing.Color.Red;
            this.label_dip_switch.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label_dip_switch.ForeColor = System.Drawing.Color.Yellow;
            this.label_dip_switch.Location = new System.Drawing.Point(191, 122);
            this.label_dip_switch.Name = "label_dip_switch";
            this.label_dip_switch.Size = new System.Drawing.Size(125, 26);
            this.label_dip_switch.Text = "jumper J14 (1-2)";
            this.label_dip_switch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // adccount_en
            // 
            this.adccount_en.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.adccount_en.BackColor = System.Drawing.Color.White;
            this.adccount_en.Location = new System.Drawing.Point(322, 128);
            this.adccount_en.Name = "adccount_en";
            this.adccount_en.Size = new System.Drawing.Size(116, 20);
            this.adccount_en.TabIndex = 175;
            this.adccount_en.Text = "counts (calib)";
            this.adccount_en.Click += new System.EventHandler(this.adccount_en_Click);
            // 
            // daccount_en
            // 
            this.daccount_en.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.daccount_en.BackColor = System.Drawing.Color.White;
            this.daccount_en.Location = new System.Drawing.Point(587, 128);
            this.daccount_en.Name = "daccount_en";
            this.daccount_en.Size = new System.Drawing.Size(118, 20);
            this.daccount_en.TabIndex = 192;
            this.daccount_en.Text = "counts (calib)";
            this.daccount_en.CheckStateChanged += new System.EventHandler(this.daccount_en_CheckStateChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.BackColor = System.Drawing.Color.Red;
            this.label1.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(230, 236);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(457, 20);
            this.label1.Text = "ATTENZIONE i campi sotto sono sovrapposti";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Visible = false;
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonExit.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(914, 5);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(80, 468);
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
            this.label_title.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label_title.Location = new System.Drawing.Point(5, 5);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(903, 468);
            this.label_title.Text = "Analog I/O test / Manual Calibration";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // test_ADcount
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(999, 481);
            this.ControlBox = false;
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.daccount_en);
            this.Controls.Add(this.adccount_en);
            this.Controls.Add(this.label_dip_switch);
            this.Controls.Add(this.button_20iin_set);
            this.Controls.Add(this.button_4iin_set);
            this.Controls.Add(this.button_10vin_set);
            this.Controls.Add(this.button_0vin_set);
            this.Controls.Add(this.button_20iout_set);
            this.Controls.Add(this.button_4iout_set);
            this.Controls.Add(this.button_10vout_set);
            this.Controls.Add(this.button_0vout_set);
            this.Controls.Add(this.button_store);
            this.Controls.Add(this.label_adjustment);
            this.Controls.Add(this.dac_config);
            this.Controls.Add(this.adc_config);
            this.Controls.Add(this.dacdecbutton);
            this.Controls.Add(this.dacincbutton);
            this.Controls.Add(this.dacValueUpDown);
            this.Controls.Add(this.label_dac_value);
            this.Controls.Add(this.adcValueBox);
            this.Controls.Add(this.label_adc_value);
            this.Controls.Add(this.label_adc_config);
            this.Controls.Add(this.label_dac_config);
            this.Controls.Add(this.text_20iout);
            this.Controls.Add(this.text_4iout);
            this.Controls.Add(this.text_10vout);
            this.Controls.Add(this.text_0vout);
            this.Controls.Add(this.text_20iin);
            this.Controls.Add(this.text_4iin);
            this.Controls.Add(this.text_10vin);
            this.Controls.Add(this.text_0vin);
            this.Controls.Add(this.label_20iout);
            this.Controls.Add(this.label_4iout);
            this.Controls.Add(this.label_10vout);
            this.Controls.Add(this.label_0vout);
            this.Controls.Add(this.label_20iin);
            this.Controls.Add(this.label_4iin);
            this.Controls.Add(this.label_10vin);
            this.Controls.Add(this.label_0vin);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "test_ADcount";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_0vin;
        private System.Windows.Forms.Label label_10vin;
        private System.Windows.Forms.Label label_4iin;
        private System.Windows.Forms.Label label_20iin;
        private System.Windows.Forms.Label label_20iout;
        private System.Windows.Forms.Label label_4iout;
        private System.Windows.Forms.Label label_10vout;
        private System.Windows.Forms.Label label_0vout;
        private System.Windows.Forms.TextBox text_20iin;
        private System.Windows.Forms.TextBox text_4iin;
        private System.Windows.Forms.TextBox text_10vin;
        private System.Windows.Forms.TextBox text_0vin;
        private System.Windows.Forms.TextBox text_20iout;
        private System.Windows.Forms.TextBox text_4iout;
        private System.Windows.Forms.TextBox text_10vout;
        private System.Windows.Forms.TextBox text_0vout;
        private System.Windows.Forms.Label label_dac_config;
        private System.Windows.Forms.Label label_adc_config;
        private System.Windows.Forms.Label label_adc_value;
        private System.Windows.Forms.TextBox adcValueBox;
        private System.Windows.Forms.Label label_dac_value;
        /// <summary>
        /// Its Enabled flag also tells dacValueUpDown_ValueChanged whether a change came from the
        /// user.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dacValueUpDown;
        private System.Windows.Forms.Button dacincbutton;
        private System.Windows.Forms.Button dacdecbutton;
        /// <summary>
        /// Holds two items, Voltage (0) and Current (1); modes 2 and 3 have no entry and are
        /// reached only through the counts checkbox.
        /// </summary>
        private System.Windows.Forms.DomainUpDown adc_config;
        private System.Windows.Forms.DomainUpDown dac_config;
        private System.Windows.Forms.Label label_adjustment;
        private System.Windows.Forms.Button button_store;
        private System.Windows.Forms.Button button_0vout_set;
        private System.Windows.Forms.Button button_10vout_set;
        private System.Windows.Forms.Button button_4iout_set;
        private System.Windows.Forms.Button button_20iout_set;
        private System.Windows.Forms.Button button_20iin_set;
        private System.Windows.Forms.Button button_4iin_set;
        private System.Windows.Forms.Button button_10vin_set;
        private System.Windows.Forms.Button button_0vin_set;
        /// <summary>
        /// Enabled with a 1000 ms interval as soon as InitializeComponent runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_dip_switch;
        /// <summary>
        /// Handled through Click, while daccount_en uses CheckStateChanged, so only the output box
        /// reacts to changes made in code.
        /// </summary>
        private System.Windows.Forms.CheckBox adccount_en;
        private System.Windows.Forms.CheckBox daccount_en;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label label_title;
    }
}
