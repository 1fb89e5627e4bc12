using Renvaren.UIElements;
using System.Drawing;
using System.Windows.Forms;

namespace DoubleWeighingCatalogue.Weighing 
{
	public partial class WeighingZoomInTemplate4 
	{
 		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
			this.uiLabelFirstScaleText = new AdvUIControls.AdvUILabel();
			this.uiLabelFirstScaleValue = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondScaleText = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondScaleValue = new AdvUIControls.AdvUILabel();
			this.uiLabelFirstWeightText = new AdvUIControls.AdvUILabel();
			this.uiLabelFirstWeightValue = new AdvUIControls.AdvUILabel();
			this.uiLabelFirstWeightAText = new AdvUIControls.AdvUILabel();
			this.uiLabelFirstWeightAValue = new AdvUIControls.AdvUILabel();
			this.uiLabelFirstWeightBText = new AdvUIControls.AdvUILabel();
			this.uiLabelFirstWeightBValue = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondWeightText = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondWeightValue = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondWeightAText = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondWeightAValue = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondWeightBText = new AdvUIControls.AdvUILabel();
			this.uiLabelSecondWeightBValue = new AdvUIControls.AdvUILabel();
			this.uiLabelNetWeightText = new AdvUIControls.AdvUILabel();
			this.uiLabelNetWeightValue = new AdvUIControls.AdvUILabel();
			this.uiLabelStatusText = new AdvUIControls.AdvUILabel();
			this.uiLabelStatus = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			// 
			// uiGridPanel
			// 
			this.uiGridPanel.Children.Add(this.uiLabelFirstScaleText, 0, 0);
			this.uiGridPanel.Children.Add(this.uiLabelFirstScaleValue, 1, 0);
			this.uiGridPanel.Children.Add(this.uiLabelSecondScaleText, 0, 1);
			this.uiGridPanel.Children.Add(this.uiLabelSecondScaleValue, 1, 1);
			this.uiGridPanel.Children.Add(this.uiLabelFirstWeightText, 0, 2);
			this.uiGridPanel.Children.Add(this.uiLabelFirstWeightValue, 1, 2);
			this.uiGridPanel.Children.Add(this.uiLabelFirstWeightAText, 0, 3);
			this.uiGridPanel.Children.Add(this.uiLabelFirstWeightAValue, 1, 3);
			this.uiGridPanel.Children.Add(this.uiLabelFirstWeightBText, 0, 4);
			this.uiGridPanel.Children.Add(this.uiLabelFirstWeightBValue, 1, 4);
			this.uiGridPanel.Children.Add(this.uiLabelSecondWeightText, 0, 5);
			this.uiGridPanel.Children.Add(this.uiLabelSecondWeightValue, 1, 5);
			this.uiGridPanel.Children.Add(this.uiLabelSecondWeightAText, 0, 6);
			this.uiGridPanel.Children.Add(this.uiLabelSecondWeightAValue, 1, 6);
			this.uiGridPanel.Children.Add(this.uiLabelSecondWeightBText, 0, 7);
			this.uiGridPanel.Children.Add(this.uiLabelSecondWeightBValue, 1, 7);
			this.uiGridPanel.Children.Add(this.uiLabelNetWeightText, 0, 8);
			this.uiGridPanel.Children.Add(this.uiLabelNetWeightValue, 1, 8);
			this.uiGridPanel.Children.Add(this.uiLabelStatusText, 0, 9);
			this.uiGridPanel.Children.Add(this.uiLabelStatus, 1, 9);
			this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 530, 340);
			this.uiGridPanel.Name = "uiGridPanel";
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			// 
			// uiLabelFirstScaleText
			// 
			this.uiLabelFirstScaleText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelFirstScaleText.Name = "uiLabelFirstScaleText";
			this.uiLabelFirstScaleText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstScaleText.Text = "First scale";
			// 
			// uiLabelFirstScaleValue
			// 
			this.uiLabelFirstScaleValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelFirstScaleValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelFirstScaleValue.Name = "uiLabelFirstScaleValue";
			this.uiLabelFirstScaleValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstScaleValue.TabIndex = 1;
			// 
			// uiLabelSecondScaleText
			// 
			this.uiLabelSecondScaleText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelSecondScaleText.Name = "uiLabelSecondScaleText";
			this.uiLabelSecondScaleText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondScaleText.TabIndex = 2;
			this.uiLabelSecondScaleText.Text = "Second scale";
			// 
			// uiLabelSecondScaleValue
			// 
			this.uiLabelSecondScaleValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelSecondScaleValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelSecondScaleValue.Name = "uiLabelSecondScaleValue";
			this.uiLabelSecondScaleValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondScaleValue.TabIndex = 3;
			// 
			// uiLabelFirstWeightText
			// 
			this.uiLabelFirstWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelFirstWeightText.Name = "uiLabelFirstWeightText";
			this.uiLabelFirstWeightText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstWeightText.TabIndex = 6;
			this.uiLabelFirstWeightText.Text = "First weight";
			// 
			// uiLabelFirstWeightValue
			// 
			this.uiLabelFirstWeightValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelFirstWeightValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelFirstWeightValue.Name = "uiLabelFirstWeightValue";
			this.uiLabelFirstWeightValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstWeightValue.TabIndex = 7;
			// 
			// uiLabelFirstWeightAText
			// 
			this.uiLabelFirstWeightAText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelFirstWeightAText.Name = "uiLabelFirstWeightAText";
			this.uiLabelFirstWeightAText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstWeightAText.TabIndex = 8;
			this.uiLabelFirstWeightAText.Text = "First weight A";
			// 
			// uiLabelFirstWeightAValue
			// 
			this.uiLabelFirstWeightAValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelFirstWeightAValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelFirstWeightAValue.Name = "uiLabelFirstWeightAValue";
			this.uiLabelFirstWeightAValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstWeightAValue.TabIndex = 9;
			// 
			// uiLabelFirstWeightBText
			// 
			this.uiLabelFirstWeightBText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelFirstWeightBText.Name = "uiLabelFirstWeightBText";
			this.uiLabelFirstWeightBText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstWeightBText.TabIndex = 10;
			this.uiLabelFirstWeightBText.Text = "First weight B";
			// 
			// uiLabelFirstWeightBValue
			// 
			this.uiLabelFirstWeightBValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelFirstWeightBValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelFirstWeightBValue.Name = "uiLabelFirstWeightBValue";
			this.uiLabelFirstWeightBValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelFirstWeightBValue.TabIndex = 11;
			// 
			// uiLabelSecondWeightText
			// 
			this.uiLabelSecondWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelSecondWeightText.Name = "uiLabelSecondWeightText";
			this.uiLabelSecondWeightText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondWeightText.TabIndex = 14;
			this.uiLabelSecondWeightText.Text = "Second weight";
			// 
			// uiLabelSecondWeightValue
			// 
			this.uiLabelSecondWeightValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelSecondWeightValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelSecondWeightValue.Name = "uiLabelSecondWeightValue";
			this.uiLabelSecondWeightValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondWeightValue.TabIndex = 15;
			// 
			// uiLabelSecondWeightAText
			// 
			this.uiLabelSecondWeightAText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelSecondWeightAText.Name = "uiLabelSecondWeightAText";
			this.uiLabelSecondWeightAText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondWeightAText.TabIndex = 18;
			this.uiLabelSecondWeightAText.Text = "Second weight A";
			// 
			// uiLabelSecondWeightAValue
			// 
			this.uiLabelSecondWeightAValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelSecondWeightAValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelSecondWeightAValue.Name = "uiLabelSecondWeightAValue";
			this.uiLabelSecondWeightAValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondWeightAValue.TabIndex = 19;
			// 
			// uiLabelSecondWeightBText
			// 
			this.uiLabelSecondWeightBText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelSecondWeightBText.Name = "uiLabelSecondWeightBText";
			this.uiLabelSecondWeightBText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondWeightBText.TabIndex = 22;
			this.uiLabelSecondWeightBText.Text = "Second weight B";
			// 
			// uiLabelSecondWeightBValue
			// 
			this.uiLabelSecondWeightBValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelSecondWeightBValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelSecondWeightBValue.Name = "uiLabelSecondWeightBValue";
			this.uiLabelSecondWeightBValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelSecondWeightBValue.TabIndex = 23;
			// 
			// uiLabelNetWeightText
			// 
			this.uiLabelNetWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 34);
			this.uiLabelNetWeightText.Name = "uiLabelNetWeightText";
			this.uiLabelNetWeightText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelNetWeightText.TabIndex = 22;
			this.uiLabelNetWeightText.Text = "Net weight";
			// 
			// uiLabelNetWeightValue
			// 
			this.uiLabelNetWeightValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelNetWeightValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelNetWeightValue.Name = "uiLabelNetWeightValue";
			this.uiLabelNetWeightValue.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelNetWeightValue.TabIndex = 23;
			// 
			// uiLabelStatusText
			// 
			this.uiLabelStatusText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 274, 34);
			this.uiLabelStatusText.Name = "uiLabelStatusText";
			this.uiLabelStatusText.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelStatusText.TabIndex = 22;
			this.uiLabelStatusText.Text = "Status";
			// 
			// uiLabelStatus
			// 
			this.uiLabelStatus.Font = new System.Drawing.Font("Roboto Medium", 16F);
			this.uiLabelStatus.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 235, 34);
			this.uiLabelStatus.Name = "uiLabelStatus";
			this.uiLabelStatus.Padding = new Renvaren.UIElements.Thickness(3);
			this.uiLabelStatus.TabIndex = 23;
			// 
			// WeighingZoomInTemplate4
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Children.Add(this.uiGridPanel);
			this.EnableScroll = false;
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(530, 340);
			this.ResumeLayout();
		}
		#endregion

		private Renvaren.UIElements.UIGridPanel uiGridPanel;
		private AdvUIControls.AdvUILabel uiLabelFirstScaleText;
		private AdvUIControls.AdvUILabel uiLabelFirstScaleValue;
		private AdvUIControls.AdvUILabel uiLabelSecondScaleText;
		private AdvUIControls.AdvUILabel uiLabelSecondScaleValue;
		private AdvUIControls.AdvUILabel uiLabelFirstWeightText;
		private AdvUIControls.AdvUILabel uiLabelFirstWeightValue;
		private AdvUIControls.AdvUILabel uiLabelFirstWeightAText;
		private AdvUIControls.AdvUILabel uiLabelFirstWeightAValue;
		private AdvUIControls.AdvUILabel uiLabelFirstWeightBText;
		private AdvUIControls.AdvUILabel uiLabelFirstWeightBValue;
		private AdvUIControls.AdvUILabel uiLabelSecondWeightText;
		private AdvUIControls.AdvUILabel uiLabelSecondWeightValue;
		private AdvUIControls.AdvUILabel uiLabelSecondWeightAText;
		private AdvUIControls.AdvUILabel uiLabelSecondWeightAValue;
		private AdvUIControls.AdvUILabel uiLabelSecondWeightBText;
		private AdvUIControls.AdvUILabel uiLabelSecondWeightBValue;
		private AdvUIControls.AdvUILabel uiLabelNetWeightText;
		private AdvUIControls.AdvUILabel uiLabelNetWeightValue;
		private AdvUIControls.AdvUILabel uiLabelStatusText;
		private AdvUIControls.AdvUILabel uiLabelStatus;
	}
}
