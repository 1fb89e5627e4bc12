using Renvaren.UIElements;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DorteTor.AdvUIControls;
using CbWeightViewer.Graphic.Panel;

namespace CbWeightViewer.Graphic.Panel
{
	internal partial class CellDiagnosticPanel
	{
		private System.ComponentModel.IContainer components;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private Renvaren.UIElements.UIUniformGrid pGridPoints;
		private CellPointsItem pLblCell1;
		private CellPointsItem pLblCell2;
		private CellPointsItem pLblCell3;
		private CellPointsItem pLblCell4;
		private CellPointsItem pLblCell5;
		private CellPointsItem pLblCell6;
		private CellPointsItem pLblCell7;
		private CellPointsItem pLblCell8;
		private CellPointsItem pLblCell9;
		private CellPointsItem pLblCell10;
		private CellPointsItem pLblCell11;
		private CellPointsItem pLblCell12;
		private UIGridPanel uiGridPanel2;
        private UIGridPanel pPnlCellData;
        private AdvUILabel pLblSerialCard;
        private AdvUILabel pLblSerialCardValue;
        private AdvUILabel pLblSerialCell;
        private AdvUILabel pLblSerialCellValue;
        private AdvUILabel pLblAddress;
        private AdvUILabel pLblAddressValue;
        private AdvUILabel pLblProgram;
        private AdvUILabel pLblProgramValue;
        private AdvUILabel pLblCornerCard;
        private AdvUILabel pLblCornerCardValue;
        private AdvUILabel pLblCornerCell;
        private AdvUILabel pLblCornerCellValue;
        private AdvUILabel pLblT;
        private AdvUILabel pLblTValue;
        private AdvUILabel pLblV;
        private AdvUILabel pLblVValue;
        private UIUniformGrid uiGridPanelCells;
		private AdvUIButton uiLabelCell2;
		private AdvUIButton uiLabelCell4;
		private AdvUIButton uiLabelCell6;
		private AdvUIButton uiLabelCell8;
		private AdvUIButton uiLabelCell14;
		private AdvUIButton uiLabelCell16;
		private AdvUIButton uiLabelCell1;
		private AdvUIButton uiLabelCell3;
		private AdvUIButton uiLabelCell5;
		private AdvUIButton uiLabelCell7;
        private AdvUILabel pLblInternalV;
        private AdvUILabel pLblInternalVoltageValue;
        private AdvUIButton uiLabelCell9;
        private AdvUIButton uiLabelCell11;
        private AdvUIButton uiLabelCell13;
        private AdvUIButton uiLabelCell15;
        private CellPointsItem pLblCell13;
        private CellPointsItem pLblCell14;
        private CellPointsItem pLblCell15;
        private CellPointsItem pLblCell16;
		private AdvUIButton uiLabelCell10;
		private AdvUIButton uiLabelCell12;


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CbWeightViewer.Graphic.Panel.CellDiagnosticPanel));
            this.uiLabelCell10 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell12 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pGridPoints = new Renvaren.UIElements.UIUniformGrid();
            this.pLblCell1 = new CellPointsItem();
            this.pLblCell2 = new CellPointsItem();
            this.pLblCell3 = new CellPointsItem();
            this.pLblCell4 = new CellPointsItem();
            this.pLblCell5 = new CellPointsItem();
            this.pLblCell6 = new CellPointsItem();
            this.pLblCell7 = new CellPointsItem();
            this.pLblCell8 = new CellPointsItem();
            this.pLblCell9 = new CellPointsItem();
            this.pLblCell10 = new CellPointsItem();
            this.pLblCell11 = new CellPointsItem();
            this.pLblCell12 = new CellPointsItem();
            this.pLblCell13 = new CellPointsItem();
            this.pLblCell14 = new CellPointsItem();
            this.pLblCell15 = new CellPointsItem();
            this.pLblCell16 = new CellPointsItem();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pPnlCellData = new Renvaren.UIElements.UIGridPanel();
            this.pLblSerialCard = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblSerialCardValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblSerialCell = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblSerialCellValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblAddress = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblAddressValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblProgram = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblProgramValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblCornerCard = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblCornerCardValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblCornerCell = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblCornerCellValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblT = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblTValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblV = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblVValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblInternalV = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblInternalVoltageValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanelCells = new Renvaren.UIElements.UIUniformGrid();
            this.uiLabelCell2 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell4 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell6 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell8 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell14 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell16 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell1 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell3 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell5 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell7 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell9 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell11 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell13 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelCell15 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pLblCell1.SuspendLayout();
            this.pLblCell2.SuspendLayout();
            this.pLblCell3.SuspendLayout();
            this.pLblCell4.SuspendLayout();
            this.pLblCell5.SuspendLayout();
            this.pLblCell6.SuspendLayout();
            this.pLblCell7.SuspendLayout();
            this.pLblCell8.SuspendLayout();
            this.pLblCell9.SuspendLayout();
            this.pLblCell10.SuspendLayout();
            this.pLblCell11.SuspendLayout();
            this.pLblCell12.SuspendLayout();
            this.pLblCell13.SuspendLayout();
            this.pLblCell14.SuspendLayout();
            this.pLblCell15.SuspendLayout();
            this.pLblCell16.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiLabelCell10
            // 
            this.uiLabelCell10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell10.Name = "uiLabelCell10";
            this.uiLabelCell10.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell10.TabIndex = 19;
            resources.ApplyResources(this.uiLabelCell10, "uiLabelCell10");
            this.uiLabelCell10.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell10_Click);
            // 
            // uiLabelCell12
            // 
            this.uiLabelCell12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell12.Name = "uiLabelCell12";
            this.uiLabelCell12.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell12.TabIndex = 21;
            resources.ApplyResources(this.uiLabelCell12, "uiLabelCell12");
            this.uiLabelCell12.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell12_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(2);
            this.uiGridPanel1.Children.Add(this.pGridPoints, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(85, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            // 
            // pGridPoints
            // 
            this.pGridPoints.Children.Add(this.pLblCell1);
            this.pGridPoints.Children.Add(this.pLblCell2);
            this.pGridPoints.Children.Add(this.pLblCell3);
            this.pGridPoints.Children.Add(this.pLblCell4);
            this.pGridPoints.Children.Add(this.pLblCell5);
            this.pGridPoints.Children.Add(this.pLblCell6);
            this.pGridPoints.Children.Add(this.pLblCell7);
            this.pGridPoints.Children.Add(this.pLblCell8);
            this.pGridPoints.Children.Add(this.pLblCell9);
            this.pGridPoints.Children.Add(this.pLblCell10);
            this.pGridPoints.Children.Add(this.pLblCell11);
            this.pGridPoints.Children.Add(this.pLblCell12);
            this.pGridPoints.Children.Add(this.pLblCell13);
            this.pGridPoints.Children.Add(this.pLblCell14);
            this.pGridPoints.Children.Add(this.pLblCell15);
            this.pGridPoints.Children.Add(this.pLblCell16);
            this.pGridPoints.Columns = 1;
            this.pGridPoints.EnableScroll = false;
            this.pGridPoints.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 476);
            this.pGridPoints.Name = "pGridPoints";
            this.pGridPoints.Rows = 16;
            this.pGridPoints.TabIndex = 26;
            // 
            // pLblCell1
            // 
            this.pLblCell1.EnableScroll = false;
            this.pLblCell1.LabelText = "1";
            this.pLblCell1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell1.Name = "pLblCell1";
            this.pLblCell1.TabIndex = 12;
            // 
            // pLblCell2
            // 
            this.pLblCell2.LabelText = "2";
            this.pLblCell2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell2.Name = "pLblCell2";
            this.pLblCell2.TabIndex = 1;
            // 
            // pLblCell3
            // 
            this.pLblCell3.LabelText = "3";
            this.pLblCell3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell3.Name = "pLblCell3";
            this.pLblCell3.TabIndex = 2;
            // 
            // pLblCell4
            // 
            this.pLblCell4.LabelText = "4";
            this.pLblCell4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell4.Name = "pLblCell4";
            this.pLblCell4.TabIndex = 3;
            // 
            // pLblCell5
            // 
            this.pLblCell5.LabelText = "5";
            this.pLblCell5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell5.Name = "pLblCell5";
            this.pLblCell5.TabIndex = 4;
            // 
            // pLblCell6
            // 
            this.pLblCell6.LabelText = "6";
            this.pLblCell6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell6.Name = "pLblCell6";
            this.pLblCell6.TabIndex = 5;
            // 
            // pLblCell7
            // 
            this.pLblCell7.LabelText = "7";
            this.pLblCell7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell7.Name = "pLblCell7";
            this.pLblCell7.TabIndex = 6;
            // 
            // pLblCell8
            // 
            this.pLblCell8.LabelText = "8";
            this.pLblCell8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell8.Name = "pLblCell8";
            this.pLblCell8.TabIndex = 7;
            // 
            // pLblCell9
            // 
            this.pLblCell9.LabelText = "9";
            this.pLblCell9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell9.Name = "pLblCell9";
            this.pLblCell9.TabIndex = 8;
            // 
            // pLblCell10
            // 
            this.pLblCell10.LabelText = "10";
            this.pLblCell10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell10.Name = "pLblCell10";
            this.pLblCell10.TabIndex = 9;
            // 
            // pLblCell11
            // 
            this.pLblCell11.LabelText = "11";
            this.pLblCell11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell11.Name = "pLblCell11";
            this.pLblCell11.TabIndex = 10;
            // 
            // pLblCell12
            // 
            this.pLblCell12.LabelText = "12";
            this.pLblCell12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell12.Name = "pLblCell12";
            this.pLblCell12.TabIndex = 11;
            // 
            // pLblCell13
            // 
            this.pLblCell13.LabelText = "13";
            this.pLblCell13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell13.Name = "pLblCell13";
            this.pLblCell13.TabIndex = 11;
            // 
            // pLblCell14
            // 
            this.pLblCell14.LabelText = "14";
            this.pLblCell14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell14.Name = "pLblCell14";
            this.pLblCell14.TabIndex = 11;
            // 
            // pLblCell15
            // 
            this.pLblCell15.LabelText = "15";
            this.pLblCell15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell15.Name = "pLblCell15";
            this.pLblCell15.TabIndex = 11;
            // 
            // pLblCell16
            // 
            this.pLblCell16.LabelText = "16";
            this.pLblCell16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 29);
            this.pLblCell16.Name = "pLblCell16";
            this.pLblCell16.TabIndex = 11;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiGridPanel2.BorderThickness = 1;
            this.uiGridPanel2.Children.Add(this.pPnlCellData, 0, 1);
            this.uiGridPanel2.Children.Add(this.uiGridPanelCells, 0, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 341, 476);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Padding = new Renvaren.UIElements.Thickness(1);
            this.uiGridPanel2.RoundedCornerRadius = 3;
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.TabIndex = 27;
            // 
            // pPnlCellData
            // 
            this.pPnlCellData.Children.Add(this.pLblSerialCard, 0, 0);
            this.pPnlCellData.Children.Add(this.pLblSerialCardValue, 1, 0);
            this.pPnlCellData.Children.Add(this.pLblSerialCell, 0, 1);
            this.pPnlCellData.Children.Add(this.pLblSerialCellValue, 1, 1);
            this.pPnlCellData.Children.Add(this.pLblAddress, 0, 2);
            this.pPnlCellData.Children.Add(this.pLblAddressValue, 1, 2);
            this.pPnlCellData.Children.Add(this.pLblProgram, 0, 3);
            this.pPnlCellData.Children.Add(this.pLblProgramValue, 1, 3);
            this.pPnlCellData.Children.Add(this.pLblCornerCard, 0, 4);
            this.pPnlCellData.Children.Add(this.pLblCornerCardValue, 1, 4);
            this.pPnlCellData.Children.Add(this.pLblCornerCell, 0, 5);
            this.pPnlCellData.Children.Add(this.pLblCornerCellValue, 1, 5);
            this.pPnlCellData.Children.Add(this.pLblT, 0, 6);
            this.pPnlCellData.Children.Add(this.pLblTValue, 1, 6);
            this.pPnlCellData.Children.Add(this.pLblV, 0, 7);
            this.pPnlCellData.Children.Add(this.pLblVValue, 1, 7);
            this.pPnlCellData.Children.Add(this.pLblInternalV, 0, 8);
            this.pPnlCellData.Children.Add(this.pLblInternalVoltageValue, 1, 8);
            this.pPnlCellData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 333, 333);
            this.pPnlCellData.Name = "pPnlCellData";
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pPnlCellData.TabIndex = 1;
            // 
            // pLblSerialCard
            // 
            resources.ApplyResources(this.pLblSerialCard, "pLblSerialCard");
            this.pLblSerialCard.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblSerialCard.Name = "pLblSerialCard";
            this.pLblSerialCard.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblSerialCard.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblSerialCardValue
            // 
            this.pLblSerialCardValue.BorderThickness = 1;
            this.pLblSerialCardValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "SerialOnCard", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblSerialCardValue, "pLblSerialCardValue");
            this.pLblSerialCardValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblSerialCardValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblSerialCardValue.Name = "pLblSerialCardValue";
            this.pLblSerialCardValue.TabIndex = 1;
            this.pLblSerialCardValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblSerialCardValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblSerialCell
            // 
            resources.ApplyResources(this.pLblSerialCell, "pLblSerialCell");
            this.pLblSerialCell.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblSerialCell.Name = "pLblSerialCell";
            this.pLblSerialCell.TabIndex = 2;
            this.pLblSerialCell.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblSerialCell.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblSerialCellValue
            // 
            this.pLblSerialCellValue.BorderThickness = 1;
            this.pLblSerialCellValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Serial", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblSerialCellValue, "pLblSerialCellValue");
            this.pLblSerialCellValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblSerialCellValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblSerialCellValue.Name = "pLblSerialCellValue";
            this.pLblSerialCellValue.TabIndex = 3;
            this.pLblSerialCellValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblSerialCellValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblAddress
            // 
            resources.ApplyResources(this.pLblAddress, "pLblAddress");
            this.pLblAddress.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblAddress.Name = "pLblAddress";
            this.pLblAddress.TabIndex = 4;
            this.pLblAddress.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblAddress.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblAddressValue
            // 
            this.pLblAddressValue.BorderThickness = 1;
            this.pLblAddressValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Address", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblAddressValue, "pLblAddressValue");
            this.pLblAddressValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblAddressValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblAddressValue.Name = "pLblAddressValue";
            this.pLblAddressValue.TabIndex = 5;
            this.pLblAddressValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblAddressValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblProgram
            // 
            resources.ApplyResources(this.pLblProgram, "pLblProgram");
            this.pLblProgram.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblProgram.Name = "pLblProgram";
            this.pLblProgram.TabIndex = 6;
            this.pLblProgram.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblProgram.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblProgramValue
            // 
            this.pLblProgramValue.BorderThickness = 1;
            this.pLblProgramValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Firmware", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblProgramValue, "pLblProgramValue");
            this.pLblProgramValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblProgramValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblProgramValue.Name = "pLblProgramValue";
            this.pLblProgramValue.TabIndex = 7;
            this.pLblProgramValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblProgramValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblCornerCard
            // 
            resources.ApplyResources(this.pLblCornerCard, "pLblCornerCard");
            this.pLblCornerCard.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblCornerCard.Name = "pLblCornerCard";
            this.pLblCornerCard.TabIndex = 8;
            this.pLblCornerCard.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblCornerCard.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblCornerCardValue
            // 
            this.pLblCornerCardValue.BorderThickness = 1;
            this.pLblCornerCardValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "CornerAdjOnCard", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblCornerCardValue, "pLblCornerCardValue");
            this.pLblCornerCardValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblCornerCardValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblCornerCardValue.Name = "pLblCornerCardValue";
            this.pLblCornerCardValue.TabIndex = 9;
            this.pLblCornerCardValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblCornerCardValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblCornerCell
            // 
            resources.ApplyResources(this.pLblCornerCell, "pLblCornerCell");
            this.pLblCornerCell.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblCornerCell.Name = "pLblCornerCell";
            this.pLblCornerCell.TabIndex = 10;
            this.pLblCornerCell.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblCornerCell.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblCornerCellValue
            // 
            this.pLblCornerCellValue.BorderThickness = 1;
            this.pLblCornerCellValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "CornerAdjustment", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblCornerCellValue, "pLblCornerCellValue");
            this.pLblCornerCellValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblCornerCellValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblCornerCellValue.Name = "pLblCornerCellValue";
            this.pLblCornerCellValue.TabIndex = 11;
            this.pLblCornerCellValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblCornerCellValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblT
            // 
            resources.ApplyResources(this.pLblT, "pLblT");
            this.pLblT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblT.Name = "pLblT";
            this.pLblT.TabIndex = 12;
            this.pLblT.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblT.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblTValue
            // 
            this.pLblTValue.BorderThickness = 1;
            this.pLblTValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Temperature", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblTValue, "pLblTValue");
            this.pLblTValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblTValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblTValue.Name = "pLblTValue";
            this.pLblTValue.TabIndex = 13;
            this.pLblTValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblV
            // 
            resources.ApplyResources(this.pLblV, "pLblV");
            this.pLblV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblV.Name = "pLblV";
            this.pLblV.TabIndex = 14;
            this.pLblV.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblV.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblVValue
            // 
            this.pLblVValue.BorderThickness = 1;
            this.pLblVValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PowerSupply", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblVValue, "pLblVValue");
            this.pLblVValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblVValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblVValue.Name = "pLblVValue";
            this.pLblVValue.TabIndex = 15;
            this.pLblVValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblVValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblInternalV
            // 
            resources.ApplyResources(this.pLblInternalV, "pLblInternalV");
            this.pLblInternalV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 166, 37);
            this.pLblInternalV.Name = "pLblInternalV";
            this.pLblInternalV.TabIndex = 14;
            this.pLblInternalV.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblInternalV.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblInternalVoltageValue
            // 
            this.pLblInternalVoltageValue.BorderThickness = 1;
            this.pLblInternalVoltageValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InternalVoltage", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.pLblInternalVoltageValue, "pLblInternalVoltageValue");
            this.pLblInternalVoltageValue.ForeColor = System.Drawing.Color.Blue;
            this.pLblInternalVoltageValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 162, 33);
            this.pLblInternalVoltageValue.Name = "pLblInternalVoltageValue";
            this.pLblInternalVoltageValue.TabIndex = 15;
            this.pLblInternalVoltageValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblInternalVoltageValue.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // uiGridPanelCells
            // 
            this.uiGridPanelCells.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiGridPanelCells.BorderThickness = 1;
            this.uiGridPanelCells.Children.Add(this.uiLabelCell2);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell4);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell6);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell8);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell10);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell12);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell14);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell16);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell1);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell3);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell5);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell7);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell9);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell11);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell13);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell15);
            this.uiGridPanelCells.Columns = 8;
            this.uiGridPanelCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 337, 134);
            this.uiGridPanelCells.Name = "uiGridPanelCells";
            this.uiGridPanelCells.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiGridPanelCells.RoundedCornerRadius = 3;
            this.uiGridPanelCells.TabIndex = 1;
            // 
            // uiLabelCell2
            // 
            this.uiLabelCell2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell2.Name = "uiLabelCell2";
            this.uiLabelCell2.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell2.TabIndex = 11;
            resources.ApplyResources(this.uiLabelCell2, "uiLabelCell2");
            this.uiLabelCell2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell2_Click);
            // 
            // uiLabelCell4
            // 
            this.uiLabelCell4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell4.Name = "uiLabelCell4";
            this.uiLabelCell4.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell4.TabIndex = 13;
            resources.ApplyResources(this.uiLabelCell4, "uiLabelCell4");
            this.uiLabelCell4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell4_Click);
            // 
            // uiLabelCell6
            // 
            this.uiLabelCell6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell6.Name = "uiLabelCell6";
            this.uiLabelCell6.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell6.TabIndex = 15;
            resources.ApplyResources(this.uiLabelCell6, "uiLabelCell6");
            this.uiLabelCell6.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell6_Click);
            // 
            // uiLabelCell8
            // 
            this.uiLabelCell8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell8.Name = "uiLabelCell8";
            this.uiLabelCell8.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell8.TabIndex = 17;
            resources.ApplyResources(this.uiLabelCell8, "uiLabelCell8");
            this.uiLabelCell8.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell8_Click);
            // 
            // uiLabelCell14
            // 
            this.uiLabelCell14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell14.Name = "uiLabelCell14";
            this.uiLabelCell14.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell14.TabIndex = 10;
            resources.ApplyResources(this.uiLabelCell14, "uiLabelCell14");
            this.uiLabelCell14.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell14_Click);
            // 
            // uiLabelCell16
            // 
            this.uiLabelCell16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell16.Name = "uiLabelCell16";
            this.uiLabelCell16.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell16.TabIndex = 12;
            resources.ApplyResources(this.uiLabelCell16, "uiLabelCell16");
            this.uiLabelCell16.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell16_Click);
            // 
            // uiLabelCell1
            // 
            this.uiLabelCell1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell1.Name = "uiLabelCell1";
            this.uiLabelCell1.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell1.TabIndex = 14;
            resources.ApplyResources(this.uiLabelCell1, "uiLabelCell1");
            this.uiLabelCell1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell1_Click);
            // 
            // uiLabelCell3
            // 
            this.uiLabelCell3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell3.Name = "uiLabelCell3";
            this.uiLabelCell3.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell3.TabIndex = 16;
            resources.ApplyResources(this.uiLabelCell3, "uiLabelCell3");
            this.uiLabelCell3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell3_Click);
            // 
            // uiLabelCell5
            // 
            this.uiLabelCell5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell5.Name = "uiLabelCell5";
            this.uiLabelCell5.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell5.TabIndex = 18;
            resources.ApplyResources(this.uiLabelCell5, "uiLabelCell5");
            this.uiLabelCell5.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell5_Click);
            // 
            // uiLabelCell7
            // 
            this.uiLabelCell7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell7.Name = "uiLabelCell7";
            this.uiLabelCell7.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell7.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell7, "uiLabelCell7");
            this.uiLabelCell7.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell7_Click);
            // 
            // uiLabelCell9
            // 
            this.uiLabelCell9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell9.Name = "uiLabelCell9";
            this.uiLabelCell9.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell9.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell9, "uiLabelCell9");
            this.uiLabelCell9.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell9_Click);
            // 
            // uiLabelCell11
            // 
            this.uiLabelCell11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell11.Name = "uiLabelCell11";
            this.uiLabelCell11.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell11.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell11, "uiLabelCell11");
            this.uiLabelCell11.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell11_Click);
            // 
            // uiLabelCell13
            // 
            this.uiLabelCell13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell13.Name = "uiLabelCell13";
            this.uiLabelCell13.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell13.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell13, "uiLabelCell13");
            this.uiLabelCell13.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell13_Click);
            // 
            // uiLabelCell15
            // 
            this.uiLabelCell15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 1, 1, 1, 1, 39, 62);
            this.uiLabelCell15.Name = "uiLabelCell15";
            this.uiLabelCell15.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiLabelCell15.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell15, "uiLabelCell15");
            this.uiLabelCell15.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelCell15_Click);
            // 
            // CellDiagnosticPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.pLblCell1.ResumeLayout();
            this.pLblCell2.ResumeLayout();
            this.pLblCell3.ResumeLayout();
            this.pLblCell4.ResumeLayout();
            this.pLblCell5.ResumeLayout();
            this.pLblCell6.ResumeLayout();
            this.pLblCell7.ResumeLayout();
            this.pLblCell8.ResumeLayout();
            this.pLblCell9.ResumeLayout();
            this.pLblCell10.ResumeLayout();
            this.pLblCell11.ResumeLayout();
            this.pLblCell12.ResumeLayout();
            this.pLblCell13.ResumeLayout();
            this.pLblCell14.ResumeLayout();
            this.pLblCell15.ResumeLayout();
            this.pLblCell16.ResumeLayout();
            this.ResumeLayout();

		}
		#endregion
	}
}
