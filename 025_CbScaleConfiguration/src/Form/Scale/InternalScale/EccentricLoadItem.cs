/*
 * A panel row that shows a caption on the left and, in the right column, either a progress bar or
 * a text label that share the same grid cell. UpdateCurrentContribution reads a status string: a
 * leading A, B or C picks green, yellow or red and the rest is parsed as the number, while any
 * other string is parsed whole and drawn in the caller's color. SetText hides the bar and shows
 * the label instead, and nothing in this class makes the bar visible again. The designer sets the
 * bar range to -1000 through 300000.
 */
#region USINGS

using CbScaleCommunication;
using System;
using Renvaren.UIElements;
using System.Drawing;
using DorteTor.AdvUIControls;

#endregion

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
	/// <summary>
	/// Class used to manage bar graph. 
	/// </summary>
	class EccentricLoadItem : UIUserPanel
    {
		#region PUBLIC MEMBER

		public string LabelText
		{
			get { return pLabel.Text; }
			set { pLabel.Text = value; }
		}

		#endregion

		#region PRIVATE PROPERTIES

		Color BarColor
		{
			get { return pProgress.ProgressFill.BackColor; }
			set
			{
				// Refresh repaints right away so the new fill color shows without waiting for a
				// value change.
				pProgress.ProgressFill.BackColor = value;
				pProgress.Refresh();
			}
		}

		public int BarValue
		{
			get { return pProgress.Value; }
			set
			{
				// The designer starts with ShowText off, so the number appears only after the
				// first value is set here.
				pProgress.ShowText = true;
				pProgress.Value = value;
				pProgress.Refresh();
			}
		}

		#endregion

		#region PUBLIC FUNCTION

		/// <summary>
		/// The bar and pLblText sit in the same cell (1,0), so this hides the bar to keep the two
		/// from overlapping.
		/// </summary>
		public void SetText(string text)
		{
			pProgress.Visible = false;
			pLblText.Visible = true;
			pLblText.Text = text;
		}

		#endregion

		#region CONSTRUCTOR

		/// <summary>
		/// Constructor containing initialization of components in this class.
		/// Component: pLabel, pProgress, pLblText
		/// </summary>
		public EccentricLoadItem()
		{
			InitializeComponent();
		}

		#endregion

		#region PUBLIC_FUNCTION

		/// <summary>
		/// Function to update the current contribution.
		/// </summary>
		/// <param name="status">Status</param>
		/// <param name="undefBarColor">Bar color used when the status has no known prefix</param>
		public void UpdateCurrentContribution(String status, Color undefBarColor)
		{
			decimal lpValue;
			// A null or empty status sets the bar to 0 and leaves the previous color in place.
			if (string.IsNullOrEmpty(status))
			{
				BarValue = 0;
				return;
			}
			// Example: "B1250" turns the bar yellow and parses "1250", so the first character is a
			// color code and not part of the number.
			switch (status[0])
			{
				case 'A':
					BarColor = Color.Green;
					lpValue = CB_Convert.ToDecimalNumber(status.Substring(1));
					break;
				case 'B':
					BarColor = Color.Yellow;
					lpValue = CB_Convert.ToDecimalNumber(status.Substring(1));
					break;
				case 'C':
					BarColor = Color.Red;
					lpValue = CB_Convert.ToDecimalNumber(status.Substring(1));
					break;
				default:
					BarColor = undefBarColor;
					// The whole string is parsed here, including its first character, for example
					// "500".
					lpValue = CB_Convert.ToDecimalNumber(status);
					break;
			}
			// Convert.ToInt32 rounds a decimal to the nearest integer, with ties going to even:
			// 12.5 becomes 12 and 13.5 becomes 14. A value outside the int range throws
			// OverflowException.
			BarValue = Convert.ToInt32(lpValue);
		}

		#endregion

		#region DESIGNER

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLabel = new DorteTor.AdvUIControls.AdvUILabel();
            this.pProgress = new Renvaren.UIElements.UIProgressBar();
            this.pLblText = new DorteTor.AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.uiGridPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiGridPanel1.BorderThickness = 1;
            this.uiGridPanel1.Children.Add(this.pLabel, 0, 0);
            this.uiGridPanel1.Children.Add(this.pProgress, 1, 0);
            this.uiGridPanel1.Children.Add(this.pLblText, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(334F, 30F));
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Padding = new Renvaren.UIElements.Thickness(2, 2, 2, 2);
            this.uiGridPanel1.RoundedCornerRadius = 3;
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            // 
            // pLabel
            // 
            this.pLabel.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pLabel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(75F, 24F));
            this.pLabel.Name = "pLabel";
            this.pLabel.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            this.pLabel.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            // 
            // pProgress
            // 
            this.pProgress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pProgress.BorderThickness = 0;
            this.pProgress.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.pProgress.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(252F, 24F));
            this.pProgress.Maximum = 300000;
            this.pProgress.Minimum = -1000;
            this.pProgress.Name = "pProgress";
            this.pProgress.Padding = new Renvaren.UIElements.Thickness(1, 1, 1, 1);
            this.pProgress.ProgressCornerRadius = 3;
            this.pProgress.ProgressFill.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.pProgress.ProgressFill.BorderThickness = 0;
            this.pProgress.RoundedCornerRadius = 3;
            this.pProgress.ShowText = false;
            this.pProgress.TabIndex = 1;
            this.pProgress.TextFormat = "{1}";
            this.pProgress.Value = 100000;
            // 
            // pLblText
            // 
            this.pLblText.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.pLblText.BorderThickness = 2;
            this.pLblText.Font = new System.Drawing.Font("Roboto Medium", 11F, System.Drawing.FontStyle.Regular);
            this.pLblText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(252F, 24F));
            this.pLblText.Name = "pLblText";
            this.pLblText.Padding = new Renvaren.UIElements.Thickness(1, 1, 1, 1);
            this.pLblText.TabIndex = 2;
            this.pLblText.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            // 
            // EccentricLoadItem
            // 
            this.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(334, 30);
            this.ResumeLayout();
		}

		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private DorteTor.AdvUIControls.AdvUILabel pLabel;
		private Renvaren.UIElements.UIProgressBar pProgress;
		private DorteTor.AdvUIControls.AdvUILabel pLblText;

		#endregion

    }
}
