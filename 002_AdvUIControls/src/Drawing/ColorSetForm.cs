/*
 * Lets the user pick a color set from the files in the color set folder, shown as radio options in
 * one section. Choosing an option assigns ColorSet.Current. The static CurrentColorSetChanged
 * event is subscribed in the constructor and removed by the back button, and it refreshes the
 * primary and accent swatches.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Renvaren.UIElements;
using System.IO;
using Log;

namespace AdvUIControls.Drawing
{
	public class ColorSetForm : AdvUIForm
	{
		private string pCurrent;

		private System.ComponentModel.IContainer components = null;
		private AdvUIElementPanelControl uiElementPanelControl;
		private AdvUICaption uiLabelCaption;
		private AdvUIOptionView uiOptionView;
		private OptionSection colorsetSection;
		private AdvUIButton uiButtonBack;
		private UILabel uiLabel3;
		private UILabel lblCirclePrimary;
		private UILabel uiLabel5;
		private UILabel lblCircleAccent;
		private AdvUILabel advUILabel1;

		public ColorSetForm()
		{
			InitializeComponent();
			initResources();

			ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged); // to refresh current colors when changed in different instance
			var originalColorSet = ColorSet.Current;
			refreshCurrentColors();

			// A null or empty CustomColorSetFolder selects the built-in ColorSetFolder; any other
			// value selects CustomColorsSetFolder.
			string setschemesFolder = String.IsNullOrEmpty(ColorSet.CustomColorSetFolder) ?
				Path.EnvironmentInfo.Instance.ColorSetFolder :
				Path.EnvironmentInfo.Instance.CustomColorsSetFolder;

			foreach (var colorSetPath in Directory.GetFiles(setschemesFolder).OrderBy(item => item))
			{
				// The option name is the file name without its extension. For \sets\Dark.xml,
				// start falls just past the last slash and length runs to the last dot, which
				// gives Dark.
				var start = colorSetPath.LastIndexOfAny(new[] { '\\', '/' }) + 1;
				var length = colorSetPath.LastIndexOf('.') - start;
				var name = colorSetPath.Substring(start, length);

				var colorSetRadioBox = new OptionRadioBox()
				{
					Name = name,
					Text = name,
				};

				// Only the file matching the color set that was current at construction starts
				// checked.
				if (name == originalColorSet)
				{
					colorSetRadioBox.Checked = true;
					pCurrent = colorSetRadioBox.Text;
				}
				
				colorsetSection.Items.Add(colorSetRadioBox);
			}
		}

		private void initResources()
		{
			uiButtonBack.Text = AdvUIControls.Localization.Resource.uiButtonBack.ToUpper();
			uiLabelCaption.Text = AdvUIControls.Localization.Resource.uiLabelCaption.ToUpper();
		}

		private void uiButtonBack_Click(object sender, UIMouseEventArgs e)
		{
			// Without this, the static event would keep calling refreshCurrentColors on this
			// closed form.
			ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void uiOptionView_ItemChanged(object sender, UIOptionActionEventArgs e)
		{
			// pCurrent is updated before the assignment, and a failing assignment is only logged.
			pCurrent = e.Item.Text;
			try
			{
				ColorSet.Current = pCurrent;
			}
			catch(Exception er)
			{
				LogFile.ShowError(er);
			}
		}

		private void currentColorSetChanged(object sender, EventArgs e)
		{
			// The event can be raised on another thread, so it is sent again on the UI thread.
			if (InvokeRequired)
			{ // // making sure that it is event safe
				Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
				return;
			}

			refreshCurrentColors();
		}

		private void refreshCurrentColors()
		{
			lblCirclePrimary.BackColor = ColorSet.ThemePrimaryColor;
			lblCircleAccent.BackColor = ColorSet.ThemeAccentColor;
		}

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
			this.uiElementPanelControl = new AdvUIElementPanelControl();
			this.uiLabelCaption = new AdvUICaption();
			this.uiOptionView = new AdvUIOptionView();
			this.colorsetSection = new OptionSection();
			this.uiButtonBack = new AdvUIButton();
			this.uiLabel3 = new UILabel();
			this.lblCirclePrimary = new UILabel();
			this.uiLabel5 = new UILabel();
			this.lblCircleAccent = new UILabel();
			this.advUILabel1 = new AdvUILabel();
			this.uiElementPanelControl.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl
			// 
			this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
			this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
			this.uiElementPanelControl.Children.Add(this.uiOptionView);
			this.uiElementPanelControl.Children.Add(this.uiButtonBack);
			this.uiElementPanelControl.Children.Add(this.uiLabel3);
			this.uiElementPanelControl.Children.Add(this.lblCirclePrimary);
			this.uiElementPanelControl.Children.Add(this.uiLabel5);
			this.uiElementPanelControl.Children.Add(this.lblCircleAccent);
			this.uiElementPanelControl.Children.Add(this.advUILabel1);
			this.uiElementPanelControl.Dock = DockStyle.Fill;
			this.uiElementPanelControl.Name = "uiElementPanelControl";
			this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
			// 
			// uiLabelCaption
			// 
			this.uiLabelCaption.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 640, 40);
			this.uiLabelCaption.Name = "uiLabelCaption";
			this.uiLabelCaption.TabIndex = 2;
			this.uiLabelCaption.Text = "THEMES";
			// 
			// uiOptionView
			// 
			this.uiOptionView.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 5, 45, 5, 65, 630, 370);
			this.uiOptionView.Name = "uiOptionView";
			this.uiOptionView.Padding = new Thickness(10);
			this.uiOptionView.Sections.Add(this.colorsetSection);
			this.uiOptionView.TabIndex = 3;
			this.uiOptionView.ItemChanged += new UIOptionActionEventArgsHandler(this.uiOptionView_ItemChanged);
			// 
			// colorsetSection
			// 
			this.colorsetSection.Name = "colorsetSection";
			// 
			// uiButtonBack
			// 
			this.uiButtonBack.BackColor = System.Drawing.Color.Transparent;
			this.uiButtonBack.Flat = true;
			this.uiButtonBack.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
			this.uiButtonBack.Name = "uiButtonBack";
			this.uiButtonBack.TabIndex = 4;
			this.uiButtonBack.Text = "CLOSE";
			this.uiButtonBack.Click += new UIMouseEventHandler(this.uiButtonBack_Click);
			// 
			// uiLabel3
			// 
			this.uiLabel3.AutoSize = false;
			this.uiLabel3.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.uiLabel3.ForeColor = System.Drawing.Color.Gray;
			this.uiLabel3.Layout = new ElementLayout(HAlignment.Left, VAlignment.Bottom, 10, 0, 0, 15, 80, 30);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Padding = new Thickness(0, 0, 5, 0);
			this.uiLabel3.TabIndex = 5;
			this.uiLabel3.Text = "PRIMARY";
			this.uiLabel3.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
			// 
			// lblCirclePrimary
			// 
			this.lblCirclePrimary.AutoSize = false;
			this.lblCirclePrimary.BorderColor = System.Drawing.Color.DarkGray;
			this.lblCirclePrimary.BorderThickness = 2;
			this.lblCirclePrimary.Layout = new ElementLayout(HAlignment.Left, VAlignment.Bottom, 90, 0, 0, 15, 30, 30);
			this.lblCirclePrimary.Name = "lblCirclePrimary";
			this.lblCirclePrimary.RoundedCornerRadius = 15;
			this.lblCirclePrimary.TabIndex = 6;
			this.lblCirclePrimary.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
			// 
			// uiLabel5
			// 
			this.uiLabel5.AutoSize = false;
			this.uiLabel5.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.uiLabel5.ForeColor = System.Drawing.Color.Gray;
			this.uiLabel5.Layout = new ElementLayout(HAlignment.Left, VAlignment.Bottom, 127, 0, 0, 15, 80, 30);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Padding = new Thickness(0, 0, 5, 0);
			this.uiLabel5.TabIndex = 7;
			this.uiLabel5.Text = "ACCENT";
			this.uiLabel5.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
			// 
			// lblCircleAccent
			// 
			this.lblCircleAccent.AutoSize = false;
			this.lblCircleAccent.BorderColor = System.Drawing.Color.DarkGray;
			this.lblCircleAccent.BorderThickness = 2;
			this.lblCircleAccent.Layout = new ElementLayout(HAlignment.Left, VAlignment.Bottom, 207, 0, 0, 15, 30, 30);
			this.lblCircleAccent.Name = "lblCircleAccent";
			this.lblCircleAccent.RoundedCornerRadius = 15;
			this.lblCircleAccent.TabIndex = 8;
			this.lblCircleAccent.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
			// 
			// advUILabel1
			// 
			this.advUILabel1.BorderThickness = 2;
			this.advUILabel1.Font = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
			this.advUILabel1.Layout = new ElementLayout(HAlignment.Left, VAlignment.Bottom, 263, 435, 0, 15, 163, 30);
			this.advUILabel1.Name = "advUILabel1";
			this.advUILabel1.TabIndex = 9;
			this.advUILabel1.Text = "Icons by Icons8.com";
			this.advUILabel1.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
			// 
			// ColorSetForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "ColorSetForm";
			this.Text = "Themes";
			this.WindowState = FormWindowState.Maximized;
			this.uiElementPanelControl.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}
	}
}
