namespace TestSoltarex
{
    partial class CellData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.default_button = new System.Windows.Forms.Button();
            this.coef = new System.Windows.Forms.TextBox();
            this.rec_adr = new System.Windows.Forms.TextBox();
            this.matricola = new System.Windows.Forms.TextBox();
            this.cell_no = new System.Windows.Forms.Label();
            this.baud_cell = new System.Windows.Forms.TextBox();
            this.btnChangeNumber = new System.Windows.Forms.Button();
            this.btnChangeCoeff = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // default_button
            // 
            this.default_button.BackColor = System.Drawing.Color.DarkSlateGray;
            this.default_button.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.default_button.ForeColor = System.Drawing.Color.White;
            this.default_button.Location = new System.Drawing.Point(368, 0);
            this.default_button.Name = "default_button";
            this.default_button.Size = new System.Drawing.Size(47, 23);
            this.default_button.TabIndex = 138;
            this.default_button.Text = "DEF";
            this.default_button.Click += new System.EventHandler(this.default_button_Click);
            // 
            // coef
            // 
            this.coef.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.coef.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.coef.ForeColor = System.Drawing.Color.White;
            this.coef.Location = new System.Drawing.Point(247, 0);
            this.coef.Name = "coef";
            this.coef.Size = new System.Drawing.Size(78, 23);
            this.coef.TabIndex = 137;
            this.coef.TabStop = false;
            this.coef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.delete_char_KeyPress);
            // 
            // rec_adr
            // 
            this.rec_adr.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.rec_adr.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.rec_adr.ForeColor = System.Drawing.Color.White;
            this.rec_adr.HideSelection = false;
            this.rec_adr.Location = new System.Drawing.Point(152, 0);
            this.rec_adr.Name = "rec_adr";
            this.rec_adr.Size = new System.Drawing.Size(36, 23);
            this.rec_adr.TabIndex = 136;
            this.rec_adr.TabStop = false;
            this.rec_adr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.delete_char_KeyPress);
            // 
            // matricola
            // 
            this.matricola.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.matricola.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Regular);
            this.matricola.ForeColor = System.Drawing.Color.White;
            this.matricola.Location = new System.Drawing.Point(32, 0);
            this.matricola.Name = "matricola";
            this.matricola.ReadOnly = true;
            this.matricola.Size = new System.Drawing.Size(120, 23);
            this.matricola.TabIndex = 135;
            this.matricola.TabStop = false;
            this.matricola.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.delete_char_KeyPress);
            // 
            // cell_no
            // 
            this.cell_no.Font = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Bold);
            this.cell_no.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cell_no.Location = new System.Drawing.Point(0, 0);
            this.cell_no.Name = "cell_no";
            this.cell_no.Size = new System.Drawing.Size(28, 23);
            this.cell_no.Text = "-";
            // 
            // baud_cell
            // 
            this.baud_cell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.baud_cell.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.baud_cell.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Regular);
            this.baud_cell.ForeColor = System.Drawing.Color.Silver;
            this.baud_cell.Location = new System.Drawing.Point(429, 0);
            this.baud_cell.Name = "baud_cell";
            this.baud_cell.ReadOnly = true;
            this.baud_cell.Size = new System.Drawing.Size(55, 23);
            this.baud_cell.TabIndex = 0;
            this.baud_cell.TabStop = false;
            this.baud_cell.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.delete_char_KeyPress);
            // 
            // btnChangeNumber
            // 
            this.btnChangeNumber.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnChangeNumber.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.btnChangeNumber.ForeColor = System.Drawing.Color.White;
            this.btnChangeNumber.Location = new System.Drawing.Point(185, 0);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.Size = new System.Drawing.Size(45, 23);
            this.btnChangeNumber.TabIndex = 144;
            this.btnChangeNumber.Text = "SET";
            this.btnChangeNumber.Click += new System.EventHandler(this.btnChangeNumber_Click);
            // 
            // btnChangeCoeff
            // 
            this.btnChangeCoeff.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnChangeCoeff.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.btnChangeCoeff.ForeColor = System.Drawing.Color.White;
            this.btnChangeCoeff.Location = new System.Drawing.Point(324, 0);
            this.btnChangeCoeff.Name = "btnChangeCoeff";
            this.btnChangeCoeff.Size = new System.Drawing.Size(45, 23);
            this.btnChangeCoeff.TabIndex = 147;
            this.btnChangeCoeff.Text = "SET";
            this.btnChangeCoeff.Click += new System.EventHandler(this.btnChangeCoeff_Click);
            // 
            // CellData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.Controls.Add(this.btnChangeCoeff);
            this.Controls.Add(this.btnChangeNumber);
            this.Controls.Add(this.baud_cell);
            this.Controls.Add(this.default_button);
            this.Controls.Add(this.coef);
            this.Controls.Add(this.rec_adr);
            this.Controls.Add(this.matricola);
            this.Controls.Add(this.cell_no);
            this.Name = "CellData";
            this.Size = new System.Drawing.Size(484, 23);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox rec_adr;
        private System.Windows.Forms.TextBox matricola;
        private System.Windows.Forms.Label cell_no;
        private System.Windows.Forms.TextBox baud_cell;
        public System.Windows.Forms.Button default_button;
        public System.Windows.Forms.Button btnChangeNumber;
        public System.Windows.Forms.TextBox coef;
        public System.Windows.Forms.Button btnChangeCoeff;
    }
}
