/*
 * Builds a demo window in which a docked TabControl holds four pages. The first three pages hold
 * SeltaTro.Controls widgets set up in InitializeComponent, and the fourth page is empty. The
 * constructor runs InitializeComponent, which also wires the Load handler. On load, two captioned
 * items are added to the button bar on the third page, so the bar has no items until the form
 * first loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace Aurora
{
	public partial class Form1: Form
	{
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			// components stays null unless the designer adds container-owned components, so the
			// check skips disposal in that case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.slideSwitch1 = new SeltaTro.Controls.SlideSwitch();
			this.pushButton1 = new SeltaTro.Controls.PushButton();
			this.imageButton1 = new SeltaTro.Controls.ImageButton();
			this.ledButton1 = new SeltaTro.Controls.LEDButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.trafficLight1 = new SeltaTro.Controls.TrafficLight();
			this.label3D1 = new SeltaTro.Controls.Label3D();
			this.imageBox1 = new SeltaTro.Controls.ImageBox();
			this.headerControl1 = new SeltaTro.Controls.HeaderControl();
			this.progressBar1 = new SeltaTro.Controls.ProgressBar();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.headerBar1 = new SeltaTro.Controls.HeaderBar();
			this.buttonBar1 = new SeltaTro.Controls.ButtonBar();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(638, 455);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.slideSwitch1);
			this.tabPage1.Controls.Add(this.pushButton1);
			this.tabPage1.Controls.Add(this.imageButton1);
			this.tabPage1.Controls.Add(this.ledButton1);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(630, 426);
			this.tabPage1.Text = "Buttons";
			// 
			// slideSwitch1
			// 
			this.slideSwitch1.BackColor = System.Drawing.Color.White;
			this.slideSwitch1.ButtonColor = System.Drawing.Color.Empty;
			this.slideSwitch1.ForeColor = System.Drawing.Color.White;
			this.slideSwitch1.Location = new System.Drawing.Point(29, 104);
			this.slideSwitch1.Name = "slideSwitch1";
			this.slideSwitch1.OffColor = System.Drawing.Color.Empty;
			this.slideSwitch1.OffText = null;
			this.slideSwitch1.OnColor = System.Drawing.Color.Empty;
			this.slideSwitch1.OnText = null;
			this.slideSwitch1.Size = new System.Drawing.Size(80, 34);
			this.slideSwitch1.State = SeltaTro.Controls.SlideSwitch.SwitchState.OFF;
			this.slideSwitch1.TabIndex = 7;
			this.slideSwitch1.Text = "slideSwitch1";
			// 
			// pushButton1
			// 
			this.pushButton1.BezelColor = System.Drawing.Color.Black;
			this.pushButton1.BezelWidth = 20;
			this.pushButton1.ButtonColor = System.Drawing.Color.DarkRed;
			this.pushButton1.Location = new System.Drawing.Point(17, 169);
			this.pushButton1.Name = "pushButton1";
			this.pushButton1.Pressed = false;
			this.pushButton1.Size = new System.Drawing.Size(128, 128);
			this.pushButton1.TabIndex = 6;
			this.pushButton1.Text = "pushButton1";
			// 
			// imageButton1
			// 
			this.imageButton1.BackColor = System.Drawing.Color.Silver;
			this.imageButton1.BorderColor = System.Drawing.Color.Black;
			this.imageButton1.ButtonColor = System.Drawing.Color.Maroon;
			this.imageButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.imageButton1.ForeColor = System.Drawing.Color.White;
			this.imageButton1.Image = ((System.Drawing.Image)(resources.GetObject("imageButton1.Image")));
			this.imageButton1.ImageName = null;
			this.imageButton1.Location = new System.Drawing.Point(195, 22);
			this.imageButton1.Name = "imageButton1";
			this.imageButton1.Radius = 16;
			this.imageButton1.ShadowColor = System.Drawing.Color.DimGray;
			this.imageButton1.ShadowDepth = 4;
			this.imageButton1.Size = new System.Drawing.Size(175, 60);
			this.imageButton1.TabIndex = 5;
			this.imageButton1.Text = "imageButton1";
			this.imageButton1.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.imageButton1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// ledButton1
			// 
			this.ledButton1.BorderColor = System.Drawing.Color.Black;
			this.ledButton1.BorderWidth = 5;
			this.ledButton1.Energized = false;
			this.ledButton1.Location = new System.Drawing.Point(29, 22);
			this.ledButton1.Momentary = true;
			this.ledButton1.Name = "ledButton1";
			this.ledButton1.OffColor = System.Drawing.Color.Maroon;
			this.ledButton1.OnColor = System.Drawing.Color.Red;
			this.ledButton1.Size = new System.Drawing.Size(125, 56);
			this.ledButton1.TabIndex = 4;
			this.ledButton1.Text = "ledButton1";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.trafficLight1);
			this.tabPage2.Controls.Add(this.label3D1);
			this.tabPage2.Controls.Add(this.imageBox1);
			this.tabPage2.Controls.Add(this.headerControl1);
			this.tabPage2.Controls.Add(this.progressBar1);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(630, 426);
			this.tabPage2.Text = "Graphical";
			// 
			// trafficLight1
			// 
			this.trafficLight1.BorderColor = System.Drawing.Color.Black;
			this.trafficLight1.Location = new System.Drawing.Point(15, 61);
			this.trafficLight1.Name = "trafficLight1";
			this.trafficLight1.Size = new System.Drawing.Size(59, 113);
			this.trafficLight1.State = SeltaTro.Controls.TrafficLight.LightState.Off;
			this.trafficLight1.Style = SeltaTro.Controls.TrafficLight.LightStyle.RedGreen;
			this.trafficLight1.TabIndex = 5;
			this.trafficLight1.Text = "trafficLight1";
			// 
			// label3D1
			// 
			this.label3D1.BackColor = System.Drawing.Color.White;
			this.label3D1.BorderColor = System.Drawing.Color.Black;
			this.label3D1.BorderWidth = 1;
			this.label3D1.HighlightColor = System.Drawing.Color.White;
			this.label3D1.Location = new System.Drawing.Point(107, 126);
			this.label3D1.Name = "label3D1";
			this.label3D1.Offset = 2;
			this.label3D1.Rotation = 0;
			this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D1.Size = new System.Drawing.Size(200, 33);
			this.label3D1.TabIndex = 4;
			this.label3D1.Text = "label3D1";
			this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// imageBox1
			// 
			this.imageBox1.BorderColor = System.Drawing.Color.Black;
			this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
			this.imageBox1.ImageName = null;
			this.imageBox1.Location = new System.Drawing.Point(370, 61);
			this.imageBox1.Name = "imageBox1";
			this.imageBox1.Size = new System.Drawing.Size(64, 64);
			this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
			this.imageBox1.TabIndex = 2;
			this.imageBox1.Text = "imageBox1";
			// 
			// headerControl1
			// 
			this.headerControl1.ArrowColor = System.Drawing.Color.Black;
			this.headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
			this.headerControl1.ArrowColorPressed = System.Drawing.Color.Green;
			this.headerControl1.BackColor = System.Drawing.Color.ForestGreen;
			this.headerControl1.BorderColor = System.Drawing.Color.Black;
			this.headerControl1.BorderWidth = 0;
			this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerControl1.ForeColor = System.Drawing.Color.White;
			this.headerControl1.HighlightColor = System.Drawing.Color.White;
			this.headerControl1.Icon = null;
			this.headerControl1.Location = new System.Drawing.Point(0, 0);
			this.headerControl1.Name = "headerControl1";
			this.headerControl1.Offset = 2;
			this.headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
			this.headerControl1.SelectedItemIndex = 0;
			this.headerControl1.ShadowColor = System.Drawing.Color.DarkGray;
			this.headerControl1.ShowCloseButton = true;
			this.headerControl1.Size = new System.Drawing.Size(630, 46);
			this.headerControl1.TabIndex = 1;
			this.headerControl1.Text = "headerControl1";
			this.headerControl1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// progressBar1
			// 
			this.progressBar1.BackColor = System.Drawing.Color.White;
			this.progressBar1.BorderColor = System.Drawing.Color.Black;
			this.progressBar1.Location = new System.Drawing.Point(107, 61);
			this.progressBar1.MaxValue = 100;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.OverColor = System.Drawing.Color.Red;
			this.progressBar1.ProgressColor = System.Drawing.Color.CornflowerBlue;
			this.progressBar1.ShadowColor = System.Drawing.Color.Empty;
			this.progressBar1.ShadowDepth = 0;
			this.progressBar1.Size = new System.Drawing.Size(230, 42);
			this.progressBar1.TabIndex = 0;
			this.progressBar1.Text = "progressBar1";
			this.progressBar1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			this.progressBar1.Value = 47;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.headerBar1);
			this.tabPage3.Controls.Add(this.buttonBar1);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(630, 426);
			this.tabPage3.Text = "Bars";
			// 
			// headerBar1
			// 
			this.headerBar1.BackColor = System.Drawing.Color.Maroon;
			this.headerBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerBar1.ForeColor = System.Drawing.Color.White;
			this.headerBar1.Location = new System.Drawing.Point(0, 0);
			this.headerBar1.Name = "headerBar1";
			this.headerBar1.Size = new System.Drawing.Size(630, 60);
			this.headerBar1.TabIndex = 1;
			this.headerBar1.Text = "headerBar1";
			// 
			// buttonBar1
			// 
			this.buttonBar1.ArrowColor = System.Drawing.Color.Black;
			this.buttonBar1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
			this.buttonBar1.ArrowColorPressed = System.Drawing.Color.Green;
			this.buttonBar1.BackColor = System.Drawing.Color.Maroon;
			this.buttonBar1.BorderColor = System.Drawing.Color.Black;
			this.buttonBar1.BorderWidth = 0;
			this.buttonBar1.ButtonColorPressed = System.Drawing.Color.White;
			this.buttonBar1.ButtonsPerPage = 2;
			this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar1.HighlightColor = System.Drawing.Color.White;
			this.buttonBar1.Location = new System.Drawing.Point(0, 367);
			this.buttonBar1.Name = "buttonBar1";
			this.buttonBar1.Offset = 2;
			this.buttonBar1.Orientation = SeltaTro.Controls.ButtonBar.ButtonBarOrientation.Horizontal;
			this.buttonBar1.ShadowColor = System.Drawing.Color.DarkGray;
			this.buttonBar1.Size = new System.Drawing.Size(630, 59);
			this.buttonBar1.TabIndex = 0;
			this.buttonBar1.Text = "buttonBar1";
			this.buttonBar1.TextColorPressed = System.Drawing.Color.Black;
			this.buttonBar1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// tabPage4
			// 
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(630, 426);
			this.tabPage4.Text = "Editors";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.tabControl1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Declarations

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private SeltaTro.Controls.SlideSwitch slideSwitch1;
		private SeltaTro.Controls.PushButton pushButton1;
		private SeltaTro.Controls.ImageButton imageButton1;
		private SeltaTro.Controls.LEDButton ledButton1;
		private System.Windows.Forms.TabPage tabPage2;
		private SeltaTro.Controls.ProgressBar progressBar1;
		private SeltaTro.Controls.HeaderControl headerControl1;
		private SeltaTro.Controls.TrafficLight trafficLight1;
		private SeltaTro.Controls.Label3D label3D1;
		private SeltaTro.Controls.ImageBox imageBox1;
		private System.Windows.Forms.TabPage tabPage3;
		private SeltaTro.Controls.HeaderBar headerBar1;
		private SeltaTro.Controls.ButtonBar buttonBar1;
		private System.Windows.Forms.TabPage tabPage4;

		#endregion

		#region Constructor

		public Form1()
		{
			// Every control field stays null until this call creates it.
			this.InitializeComponent();
		}

		#endregion

		#region User Events

		private void Form1_Load(object sender, EventArgs e)
		{
			ButtonBarItem bbi;

			// Each caption gets a new item, so the bar receives two separate objects rather than
			// the same object twice.
			bbi = new ButtonBarItem();
			bbi.Caption = "OK";
			buttonBar1.Items.Add(bbi);

			// Items keep their order of addition, so "OK" comes before "CANCEL".
			bbi = new ButtonBarItem();
			bbi.Caption = "CANCEL";
			buttonBar1.Items.Add(bbi);
		}

		#endregion
	}
}
