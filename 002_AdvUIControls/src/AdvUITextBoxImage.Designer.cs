using System;

namespace AdvUIControls
{
	partial class AdvUITextBoxImage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
            AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);

            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiTextBox = new Renvaren.UIElements.UITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiImageViewer = new AdvUIControls.UIImageViewer();

            this.SuspendLayout();

            // uiPagePanel
            this.uiPagePanel.Children.Add(this.uiTextBox);
            this.uiPagePanel.Children.Add(this.uiImageViewer);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 448, 152);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;

            //
            // uiTextBox
            //
            this.uiTextBox.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiTextBox.BorderThickness = 0;
            this.uiTextBox.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextBox.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 448, 152);
            this.uiTextBox.Name = "uiTextBox";
            this.uiTextBox.Padding = new Renvaren.UIElements.Thickness(0);

            //
            // uiTextBoxButton1
            //
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.UserDefined;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(80, 80);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Keyboard;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Always;

            //
            // uiImageViewer
            //
            this.uiImageViewer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 448, 152);
            this.uiImageViewer.Name = "uiImageViewer";
            this.uiImageViewer.TabIndex = 1;

            //
            // AdvUITextBoxImage
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiPagePanel);
            this.Size = new System.Drawing.Size(448, 152);
            this.ResumeLayout();
		}

        private Renvaren.UIElements.UITextBox uiTextBox;
        private UIImageViewer uiImageViewer;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
		#endregion
	}
}
