#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace TestSoltarex
{
    public partial class Scales 
    {
        System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        void InitializeComponent()
        {
            this.textCom = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.comboSpeed = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dip_switch = new System.Windows.Forms.TextBox();
            this.scale_no = new System.Windows.Forms.TextBox();
            this.buttonDigitalCells = new System.Windows.Forms.Button();
            this.buttonChangeScaleNum = new System.Windows.Forms.Button();
            this.buttonTestScale = new System.Windows.Forms.Button();
            this.init_response = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonUpgrade = new System.Windows.Forms.Button();
            this.ver_rel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ser_nbr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonInitialize = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.comboScale = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textCom
            // 
            this.textCom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textCom.Enabled = false;
            this.textCom.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.textCom.ForeColor = System.Drawing.Color.Black;
            this.textCom.Location = new System.Drawing.Point(169, 61);
            this.textCom.Name = "textCom";
            this.textCom.ReadOnly = true;
            this.textCom.Size = new System.Drawing.Size(197, 31);
            this.textCom.TabIndex = 253;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))));
            this.btnUpdate.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(378, 29);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(110, 185);
            this.btnUpdate.TabIndex = 245;
            this.btnUpdate.Text = "REFRESH";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // comboSpeed
            // 
            this.comboSpeed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.comboSpeed.DisplayMember = "1";
            this.comboSpeed.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.comboSpeed.Items.Add("38400");
            this.comboSpeed.Items.Add("115200");
            this.comboSpeed.Location = new System.Drawing.Point(169, 93);
            this.comboSpeed.Name = "comboSpeed";
            this.comboSpeed.Size = new System.Drawing.Size(197, 31);
            this.comboSpeed.TabIndex = 237;
            this.comboSpeed.Tag = "1";
            this.comboSpeed.ValueMember = "1";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label6.Location = new System.Drawing.Point(36, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 26);
            this.label6.Text = "COM PORT : ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label5.Location = new System.Drawing.Point(36, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 26);
            this.label5.Text = "BAUD RATE : ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dip_switch
            // 
            this.dip_switch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dip_switch.Enabled = false;
            this.dip_switch.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.dip_switch.ForeColor = System.Drawing.Color.Black;
            this.dip_switch.Location = new System.Drawing.Point(169, 157);
            this.dip_switch.Name = "dip_switch";
            this.dip_switch.ReadOnly = true;
            this.dip_switch.Size = new System.Drawing.Size(197, 31);
            this.dip_switch.TabIndex = 30;
            this.dip_switch.Text = "--";
            // 
            // scale_no
            // 
            this.scale_no.BackColor = System.Drawing.Color.WhiteSmoke;
            this.scale_no.Enabled = false;
            this.scale_no.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.scale_no.ForeColor = System.Drawing.Color.Black;
            this.scale_no.Location = new System.Drawing.Point(169, 125);
            this.scale_no.Name = "scale_no";
            this.scale_no.Size = new System.Drawing.Size(96, 31);
            this.scale_no.TabIndex = 21;
            // 
            // buttonDigitalCells
            // 
            this.buttonDigitalCells.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonDigitalCells.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))));
            this.buttonDigitalCells.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonDigitalCells.ForeColor = System.Drawing.Color.White;
            this.buttonDigitalCells.Location = new System.Drawing.Point(288, 384);
            this.buttonDigitalCells.Name = "buttonDigitalCells";
            this.buttonDigitalCells.Size = new System.Drawing.Size(200, 60);
            this.buttonDigitalCells.TabIndex = 41;
            this.buttonDigitalCells.Text = "TEST DIGITAL CELLS";
            this.buttonDigitalCells.Click += new System.EventHandler(this.buttonDigitalCells_Click);
            // 
            // buttonChangeScaleNum
            // 
            this.buttonChangeScaleNum.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))));
            this.buttonChangeScaleNum.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.buttonChangeScaleNum.ForeColor = System.Drawing.Color.White;
            this.buttonChangeScaleNum.Location = new System.Drawing.Point(271, 125);
            this.buttonChangeScaleNum.Name = "buttonChangeScaleNum";
            this.buttonChangeScaleNum.Size = new System.Drawing.Size(95, 26);
            this.buttonChangeScaleNum.TabIndex = 40;
            this.buttonChangeScaleNum.Text = "CHANGE NBR";
            this.buttonChangeScaleNum.Click += new System.EventHandler(this.buttonChangeScaleNum_Click);
            // 
            // buttonTestScale
            // 
            this.buttonTestScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonTestScale.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))));
            this.buttonTestScale.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonTestScale.ForeColor = System.Drawing.Color.White;
            this.buttonTestScale.Location = new System.Drawing.Point(288, 318);
            this.buttonTestScale.Name = "buttonTestScale";
            this.buttonTestScale.Size = new System.Drawing.Size(200, 60);
            this.buttonTestScale.TabIndex = 34;
            this.buttonTestScale.Text = "TEST SCALE";
            this.buttonTestScale.Click += new System.EventHandler(this.button_test_Click);
            // 
            // init_response
            // 
            this.init_response.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(40)))), ((System.Int32)(((System.Byte)(40)))), ((System.Int32)(((System.Byte)(40)))));
            this.init_response.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.init_response.ForeColor = System.Drawing.Color.Green;
            this.init_response.Location = new System.Drawing.Point(169, 217);
            this.init_response.Name = "init_response";
            this.init_response.Size = new System.Drawing.Size(197, 26);
            this.init_response.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label4.Location = new System.Drawing.Point(36, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 26);
            this.label4.Text = "DIP-SWITCH : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonUpgrade.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))));
            this.buttonUpgrade.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonUpgrade.ForeColor = System.Drawing.Color.White;
            this.buttonUpgrade.Location = new System.Drawing.Point(82, 318);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new System.Drawing.Size(200, 60);
            this.buttonUpgrade.TabIndex = 29;
            this.buttonUpgrade.Text = "UPDATE FIRMWARE";
            this.buttonUpgrade.Click += new System.EventHandler(this.upg_button_Click);
            // 
            // ver_rel
            // 
            this.ver_rel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ver_rel.Enabled = false;
            this.ver_rel.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.ver_rel.ForeColor = System.Drawing.Color.Black;
            this.ver_rel.Location = new System.Drawing.Point(169, 188);
            this.ver_rel.Name = "ver_rel";
            this.ver_rel.ReadOnly = true;
            this.ver_rel.Size = new System.Drawing.Size(197, 31);
            this.ver_rel.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label3.Location = new System.Drawing.Point(36, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 26);
            this.label3.Text = "SCALE NBR. : ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ser_nbr
            // 
            this.ser_nbr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ser_nbr.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.ser_nbr.ForeColor = System.Drawing.Color.Black;
            this.ser_nbr.Location = new System.Drawing.Point(298, 269);
            this.ser_nbr.MaxLength = 40;
            this.ser_nbr.Name = "ser_nbr";
            this.ser_nbr.Size = new System.Drawing.Size(223, 31);
            this.ser_nbr.TabIndex = 15;
            this.ser_nbr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.serialnumber_KeyDown_1);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label1.Location = new System.Drawing.Point(36, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 26);
            this.label1.Text = "RELEASE : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label2.Location = new System.Drawing.Point(34, 271);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(260, 26);
            this.label2.Text = "SERIAL NUMBER  (Pyywwnnnnc) : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonInitialize
            // 
            this.buttonInitialize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonInitialize.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))), ((System.Int32)(((System.Byte)(50)))));
            this.buttonInitialize.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonInitialize.ForeColor = System.Drawing.Color.White;
            this.buttonInitialize.Location = new System.Drawing.Point(82, 384);
            this.buttonInitialize.Name = "buttonInitialize";
            this.buttonInitialize.Size = new System.Drawing.Size(200, 60);
            this.buttonInitialize.TabIndex = 17;
            this.buttonInitialize.Text = "REINIT PARAMETERS";
            this.buttonInitialize.Click += new System.EventHandler(this.init_button_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonExit.BackColor = System.Drawing.Color.DarkRed;
            this.buttonExit.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(555, 5);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(80, 470);
            this.buttonExit.TabIndex = 227;
            this.buttonExit.Text = "BACK";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click_1);
            // 
            // comboScale
            // 
            this.comboScale.BackColor = System.Drawing.Color.WhiteSmoke;
            this.comboScale.DisplayMember = "1";
            this.comboScale.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            comboScale.Items.Add("A");
            comboScale.Items.Add("B");
            this.comboScale.Location = new System.Drawing.Point(169, 29);
            this.comboScale.Name = "comboScale";
            this.comboScale.Size = new System.Drawing.Size(197, 31);
            this.comboScale.TabIndex = 262;
            this.comboScale.Tag = "1";
            this.comboScale.ValueMember = "1";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label7.Location = new System.Drawing.Point(36, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 26);
            this.label7.Text = "SCALE : ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Scales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(30)))), ((System.Int32)(((System.Byte)(30)))), ((System.Int32)(((System.Byte)(30)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.comboScale);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textCom);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.comboSpeed);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonInitialize);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dip_switch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.scale_no);
            this.Controls.Add(this.ser_nbr);
            this.Controls.Add(this.buttonDigitalCells);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonChangeScaleNum);
            this.Controls.Add(this.ver_rel);
            this.Controls.Add(this.buttonTestScale);
            this.Controls.Add(this.buttonUpgrade);
            this.Controls.Add(this.init_response);
            this.Controls.Add(this.label4);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Scales";
            this.Text = "Scales";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        System.Windows.Forms.ComboBox comboScale;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.TextBox textCom;
        System.Windows.Forms.Button btnUpdate;
        System.Windows.Forms.ComboBox comboSpeed;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.TextBox dip_switch;
        System.Windows.Forms.TextBox scale_no;
        System.Windows.Forms.Button buttonDigitalCells;
        System.Windows.Forms.Button buttonChangeScaleNum;
        System.Windows.Forms.Button buttonTestScale;
        System.Windows.Forms.Label init_response;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Button buttonUpgrade;
        System.Windows.Forms.TextBox ver_rel;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.TextBox ser_nbr;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Button buttonInitialize;
        System.Windows.Forms.Button buttonExit;

        #endregion

    }
}
