/*
 * Shows one counter channel of a slot device, read over I2C: total count, partial count, period
 * and frequency. The constructor picks the channel's base register from the counter number and
 * reads once. The refresh button reads again, and BACK closes the form. Each channel takes 8+4+4+4
 * = 20 consecutive bytes from its base, which is why the bases step by 20.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestSoltarex
{
	public class counter_form : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label total_label;
		private System.Windows.Forms.Label partial_label;
		private System.Windows.Forms.Label period_label;
		private System.Windows.Forms.Label frequency_label;
		private System.Windows.Forms.TextBox totalBox;
		private System.Windows.Forms.TextBox partialBox;
		private System.Windows.Forms.TextBox periodBox;
		private System.Windows.Forms.TextBox frequencyBox;
		private System.Windows.Forms.Button refresh_button;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.Label label_title;
		/// <summary>
		/// n_slot selects the device through addr_exp; address is the channel's base register.
		/// </summary>
		private int n_slot;
		private byte address;
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.total_label = new System.Windows.Forms.Label();
            this.partial_label = new System.Windows.Forms.Label();
            this.period_label = new System.Windows.Forms.Label();
            this.frequency_label = new System.Windows.Forms.Label();
            this.totalBox = new System.Windows.Forms.TextBox();
            this.partialBox = new System.Windows.Forms.TextBox();
            this.periodBox = new System.Windows.Forms.TextBox();
            this.frequencyBox = new System.Windows.Forms.TextBox();
            this.refresh_button = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label_title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // total_label
            // 
            this.total_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.total_label.Location = new System.Drawing.Point(-162, -75);
            this.total_label.Name = "total_label";
            this.total_label.Size = new System.Drawing.Size(100, 20);
            this.total_label.Text = "total count";
            // 
            // partial_label
            // 
            this.partial_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partial_label.Location = new System.Drawing.Point(-162, -18);
            this.partial_label.Name = "partial_label";
            this.partial_label.Size = new System.Drawing.Size(100, 20);
            this.partial_label.Text = "partial count";
            // 
            // period_label
            // 
            this.period_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.period_label.Location = new System.Drawing.Point(-162, 32);
            this.period_label.Name = "period_label";
            this.period_label.Size = new System.Drawing.Size(100, 20);
            this.period_label.Text = "period";
            // 
            // frequency_label
            // 
            this.frequency_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frequency_label.Location = new System.Drawing.Point(-162, 87);
            this.frequency_label.Name = "frequency_label";
            this.frequency_label.Size = new System.Drawing.Size(100, 20);
            this.frequency_label.Text = "frequency";
            // 
            // totalBox
            // 
            this.totalBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totalBox.Location = new System.Drawing.Point(-55, -75);
            this.totalBox.Name = "totalBox";
            this.totalBox.Size = new System.Drawing.Size(100, 23);
            this.totalBox.TabIndex = 4;
            // 
            // partialBox
            // 
            this.partialBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partialBox.Location = new System.Drawing.Point(-55, -22);
            this.partialBox.Name = "partialBox";
            this.partialBox.Size = new System.Drawing.Size(100, 23);
            this.partialBox.TabIndex = 5;
            // 
            // periodBox
            // 
            this.periodBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.periodBox.Location = new System.Drawing.Point(-55, 32);
            this.periodBox.Name = "periodBox";
            this.periodBox.Size = new System.Drawing.Size(100, 23);
            this.periodBox.TabIndex = 6;
            // 
            // frequencyBox
            // 
            this.frequencyBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.frequencyBox.Location = new System.Drawing.Point(-55, 83);
            this.frequencyBox.Name = "frequencyBox";
            this.frequencyBox.Size = new System.Drawing.Size(100, 23);
            this.frequencyBox.TabIndex = 7;
            // 
            // refresh_button
            // 
            this.refresh_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.refresh_button.BackColor = System.Drawing.Color.SteelBlue;
            this.refresh_button.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.refresh_button.ForeColor = System.Drawing.Color.White;
            this.refresh_button.Location = new System.Drawing.Point(-55, 144);
            this.refresh_button.Name = "refresh_button";
            this.refresh_button.Size = new System.Drawing.Size(100, 23);
            this.refresh_button.TabIndex = 12;
            this.refresh_button.Text = "refresh";
            this.refresh_button.Click += new System.EventHandler(this.refresh_button_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonExit.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(555, 5);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(80, 445);
            this.buttonExit.TabIndex = 234;
            this.buttonExit.Text = "BACK";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // label_title
            // 
            this.label_title.BackColor = System.Drawing.Color.White;
            this.label_title.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label_title.Location = new System.Drawing.Point(5, 5);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(544, 470);
            this.label_title.Text = "- - - -";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // counter_form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(184, 161);
            this.ControlBox = false;
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.refresh_button);
            this.Controls.Add(this.frequencyBox);
            this.Controls.Add(this.periodBox);
            this.Controls.Add(this.partialBox);
            this.Controls.Add(this.totalBox);
            this.Controls.Add(this.frequency_label);
            this.Controls.Add(this.period_label);
            this.Controls.Add(this.partial_label);
            this.Controls.Add(this.total_label);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "counter_form";
            this.Text = "counter";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Makes four separate reads into the shared rd_data, each decoded from offset 0 with
		/// BitConverter in machine byte order; if a call does not return 1, that value stays 0.
		/// </summary>
		private void refresh_counter()
		{
			byte[] rd_data = new byte[40];
			Int64 total =0;
			int partial =0;
			float period =0;
			float frequency =0;

			if(i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot),address,rd_data,8)== 1)
			{
				total = BitConverter.ToInt64(rd_data,0);
			}

			if(i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot),(byte)(address+8),rd_data,4)== 1)
			{
				partial = BitConverter.ToInt32(rd_data,0);
			}

			if(i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot),(byte)(address+12),rd_data,4)== 1)
			{
				period = BitConverter.ToSingle(rd_data,0);
			}


			if(i2c_slot.Instance.I2CReadMultipleByte(i2c_slot.Instance.addr_exp(n_slot),(byte)(address+16),rd_data,4)== 1)
			{
				frequency = BitConverter.ToSingle(rd_data,0);
			}
									


			totalBox.Text = string.Format("{0}",total);
			partialBox.Text = string.Format("{0}",partial);
			periodBox.Text = string.Format("{0}",period);

			// Fewer decimals as the value grows, for example 45.678 shows as "45.68". A frequency
			// of 0 gives an empty box because every digit place in "#.###" is optional.
			if(frequency >= 1000.0)
			{
				frequencyBox.Text = string.Format("{0:####}",frequency);
			}
			else if(frequency >= 100.0)
			{
				frequencyBox.Text = string.Format("{0:###.#}",frequency);
			}
			else if(frequency >= 10.0)
			{
				frequencyBox.Text = string.Format("{0:##.##}",frequency);
			}
			else
			{
				frequencyBox.Text = string.Format("{0:#.###}",frequency);
			}
		}


		public counter_form(int slot,int nc)
		{
			InitializeComponent();

			n_slot = slot;
			
			label_title.Text = string.Format("Counter {0}", nc);

			// Counters 1-4 map to bases 4, 24, 44 and 64; any other nc leaves address at 0.
			switch(nc)
			{
				case 1: 
					address = 4;
					break;
				case 2: 
					address = 24;
					break;
				case 3: 
					address = 44;
					break;
				case 4: 
					address = 64;
					break;

			}

		
			// Reads at once so that the form opens showing current values.
			refresh_counter();
		}

		private void refresh_button_Click(object sender, System.EventArgs e)
		{
			refresh_counter();		
		}

		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			Close();		
		}
	}
}
