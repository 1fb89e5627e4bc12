/*
 * Builds a full-screen, borderless tools form with a grid of configuration buttons and a close
 * button. InitializeComponent lays out the panel tree, applies the text and images from resources,
 * and wires each click to its handler. Each handler creates a new command and calls Execute with
 * null, or opens another configuration form without blocking. Closing this form ends the message
 * loop it was run with.
 */
namespace CbConfiguration
{
	using System;
	using System.Drawing;
	using System.ComponentModel;

	using System.Windows.Forms;
	using System.Resources;
	using Renvaren.UIElements;

	using Log;

using AdvUIControls;
using AccessLvl;

	public class	Tools : AdvUIForm
	{
		private System.ComponentModel.IContainer components;

		private		AccessLvl.AdvUIButton uiButtonSystemConfig;

		private		AccessLvl.AdvUIButton uiButtonServiceActivation;
		private		AccessLvl.AdvUIButton uiButtonTransmission;
		private		AccessLvl.AdvUIButton uiButtonPrinter;
		private		AccessLvl.AdvUIButton uiButtonTest;
		private		AccessLvl.AdvUIButton uiButtonClose;
		private		AdvUIControls.AdvUICaption uiCaption;
		private		Renvaren.UIElements.UIUniformGrid	uiUniformGrid1;
		private		AccessLvl.AdvUIButton uiButtonAccessLevel;
		private		AccessLvl.AdvUIButton uiButtonColor;
		private		AdvUIElementPanelControl uiElementPanelControl;

		public Tools()
		{
			InitializeComponent();
		}

		private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Each command handler creates a fresh command object on every click.
		/// </summary>
		private void uiButtonServiceActivation_Click(object sender, UIMouseEventArgs e)
		{
			Shortcuts.Command.ServiceActivation	Activation=new Shortcuts.Command.ServiceActivation();
			Activation.Execute(null);
		}

		private void uiButtonSystemConfig_Click(object sender, UIMouseEventArgs e)
		{
			ManagedFramework.GraphicCommand.ShowConfigurationForm();
		}

		private void uiButtonTransmission_Click(object sender, UIMouseEventArgs e)
		{
			// Any exception from creating or showing the form is logged and not rethrown, so the
			// tools window stays open.
			try	
			{
				TransmissionManager.Configuration.TransmissionForm		Configuration=new TransmissionManager.Configuration.TransmissionForm();
				Configuration.Show();
			}
			catch(Exception ex)	{	LogFile.StoreError(ex);	}
		}

		private void uiButtonPrinter_Click(object sender, UIMouseEventArgs e)
		{
			try	
			{
				SyneRia.Configuration.SyneRiaerForm		Configuration=new SyneRia.Configuration.SyneRiaerForm();
				Configuration.Show();
			}
			catch(Exception ex)		{	LogFile.StoreError(ex);	}
		}

		private void uiButtonTest_Click(object sender, UIMouseEventArgs e)
		{
			Shortcuts.Command.Test	P=new Shortcuts.Command.Test();
			P.Execute(null);
		}

		private void uiButtonAccessLevel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			Shortcuts.Command.AccessLevel	A=new Shortcuts.Command.AccessLevel();
			A.Execute(null);
		}

		private void uiButtonColor_Click(object sender, UIMouseEventArgs e)
		{
			Shortcuts.Command.ColorSet		A=new Shortcuts.Command.ColorSet();
			A.Execute(null);
		}

		/// <summary>
		/// The components container is disposed only on an explicit Dispose, not during
		/// finalization.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The panel holds the close button, the grid and the caption, and the grid holds seven
		/// buttons in 4 rows. Only the system configuration, transmission and printer buttons set
		/// AccessLevel to SETUP. Layout stays suspended until every element has been configured.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tools));
			this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
			this.uiButtonClose = new AccessLvl.AdvUIButton();
			this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
			this.uiButtonSystemConfig = new AccessLvl.AdvUIButton();
			this.uiButtonServiceActivation = new AccessLvl.AdvUIButton();
			this.uiButtonTransmission = new AccessLvl.AdvUIButton();
			this.uiButtonPrinter = new AccessLvl.AdvUIButton();
			this.uiButtonTest = new AccessLvl.AdvUIButton();
			this.uiButtonAccessLevel = new AccessLvl.AdvUIButton();
			this.uiButtonColor = new AccessLvl.AdvUIButton();
			this.uiCaption = new AdvUIControls.AdvUICaption();
			this.uiElementPanelControl.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl
			// 
			this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
			this.uiElementPanelControl.Children.Add(this.uiButtonClose);
			this.uiElementPanelControl.Children.Add(this.uiUniformGrid1);
			this.uiElementPanelControl.Children.Add(this.uiCaption);
			resources.ApplyResources(this.uiElementPanelControl, "uiElementPanelControl");
			this.uiElementPanelControl.Name = "uiElementPanelControl";
			// 
			// uiButtonClose
			// 
			this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
			this.uiButtonClose.Flat = true;
			this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
			this.uiButtonClose.Name = "uiButtonClose";
			this.uiButtonClose.TabIndex = 1;
			resources.ApplyResources(this.uiButtonClose, "uiButtonClose");
			this.uiButtonClose.TextImageSpacing = 5;
			this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
			// 
			// uiUniformGrid1
			// 
			this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
			this.uiUniformGrid1.Children.Add(this.uiButtonSystemConfig);
			this.uiUniformGrid1.Children.Add(this.uiButtonServiceActivation);
			this.uiUniformGrid1.Children.Add(this.uiButtonTransmission);
			this.uiUniformGrid1.Children.Add(this.uiButtonPrinter);
			this.uiUniformGrid1.Children.Add(this.uiButtonTest);
			this.uiUniformGrid1.Children.Add(this.uiButtonAccessLevel);
			this.uiUniformGrid1.Children.Add(this.uiButtonColor);
			this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 5, 45, 5, 60, 630, 375);
			this.uiUniformGrid1.Name = "uiUniformGrid1";
			this.uiUniformGrid1.Rows = 4;
			this.uiUniformGrid1.TabIndex = 4;
			// 
			// uiButtonSystemConfig
			// 
			this.uiButtonSystemConfig.AccessLevel = AccessLvl.AccessLevelEnum.SETUP;
			this.uiButtonSystemConfig.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 305, 83);
			this.uiButtonSystemConfig.Name = "uiButtonSystemConfig";
			this.uiButtonSystemConfig.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSystemConfig.SmartImage")));
			this.uiButtonSystemConfig.TabIndex = 1;
			resources.ApplyResources(this.uiButtonSystemConfig, "uiButtonSystemConfig");
			this.uiButtonSystemConfig.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiButtonSystemConfig.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSystemConfig_Click);
			// 
			// uiButtonServiceActivation
			// 
			this.uiButtonServiceActivation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 305, 83);
			this.uiButtonServiceActivation.Name = "uiButtonServiceActivation";
			this.uiButtonServiceActivation.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonServiceActivation.SmartImage")));
			this.uiButtonServiceActivation.TabIndex = 1;
			resources.ApplyResources(this.uiButtonServiceActivation, "uiButtonServiceActivation");
			this.uiButtonServiceActivation.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiButtonServiceActivation.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonServiceActivation_Click);
			// 
			// uiButtonTransmission
			// 
			this.uiButtonTransmission.AccessLevel = AccessLvl.AccessLevelEnum.SETUP;
			this.uiButtonTransmission.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 305, 83);
			this.uiButtonTransmission.Name = "uiButtonTransmission";
			this.uiButtonTransmission.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTransmission.SmartImage")));
			this.uiButtonTransmission.TabIndex = 1;
			resources.ApplyResources(this.uiButtonTransmission, "uiButtonTransmission");
			this.uiButtonTransmission.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiButtonTransmission.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTransmission_Click);
			// 
			// uiButtonPrinter
			// 
			this.uiButtonPrinter.AccessLevel = AccessLvl.AccessLevelEnum.SETUP;
			this.uiButtonPrinter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 305, 83);
			this.uiButtonPrinter.Name = "uiButtonPrinter";
			this.uiButtonPrinter.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrinter.SmartImage")));
			this.uiButtonPrinter.TabIndex = 1;
			resources.ApplyResources(this.uiButtonPrinter, "uiButtonPrinter");
			this.uiButtonPrinter.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiButtonPrinter.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrinter_Click);
			// 
			// uiButtonTest
			// 
			this.uiButtonTest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 305, 83);
			this.uiButtonTest.Name = "uiButtonTest";
			this.uiButtonTest.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTest.SmartImage")));
			this.uiButtonTest.TabIndex = 1;
			resources.ApplyResources(this.uiButtonTest, "uiButtonTest");
			this.uiButtonTest.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiButtonTest.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTest_Click);
			// 
			// uiButtonAccessLevel
			// 
			this.uiButtonAccessLevel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 305, 83);
			this.uiButtonAccessLevel.Name = "uiButtonAccessLevel";
			this.uiButtonAccessLevel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAccessLevel.SmartImage")));
			this.uiButtonAccessLevel.TabIndex = 1;
			resources.ApplyResources(this.uiButtonAccessLevel, "uiButtonAccessLevel");
			this.uiButtonAccessLevel.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiButtonAccessLevel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAccessLevel_Click);
			// 
			// uiButtonColor
			// 
			this.uiButtonColor.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 305, 83);
			this.uiButtonColor.Name = "uiButtonColor";
			this.uiButtonColor.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonColor.SmartImage")));
			this.uiButtonColor.TabIndex = 1;
			resources.ApplyResources(this.uiButtonColor, "uiButtonColor");
			this.uiButtonColor.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiButtonColor.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonColor_Click);
			// 
			// uiCaption
			// 
			this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiCaption.Name = "uiCaption";
			this.uiCaption.TabIndex = 8;
			resources.ApplyResources(this.uiCaption, "uiCaption");
			// 
			// Tools
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Tools";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControl.ResumeElementLayout(false);
			this.ResumeLayout(false);

		}
	}
}
