namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class FormCellReplacement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlCellReplacement;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCellReplacementForm;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIUniformGrid pGridCoeff;
        private EccentricLoadItem eccentricLoadItem1;
        private EccentricLoadItem eccentricLoadItem2;
        private EccentricLoadItem eccentricLoadItem3;
        private EccentricLoadItem eccentricLoadItem4;
        private EccentricLoadItem eccentricLoadItem5;
        private EccentricLoadItem eccentricLoadItem6;
        private EccentricLoadItem eccentricLoadItem7;
        private EccentricLoadItem eccentricLoadItem8;
        private EccentricLoadItem eccentricLoadItem9;
        private EccentricLoadItem eccentricLoadItem10;
        private EccentricLoadItem eccentricLoadItem11;
        private EccentricLoadItem eccentricLoadItem12;
        private EccentricLoadItem eccentricLoadItem13;
        private EccentricLoadItem eccentricLoadItem14;
        private EccentricLoadItem eccentricLoadItem15;
        private EccentricLoadItem eccentricLoadItem16;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelMsg;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelReplacedCell;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCalibration;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCancel;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private Renvaren.UIElements.UIUniformGrid uiGridPanelCells;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell2;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell4;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell6;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell8;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell10;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell12;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell14;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell16;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell1;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell3;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell5;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell7;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelDL;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell9;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell11;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell13;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCell15;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCellReplacement));
            this.uiElementPanelControlCellReplacement = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCellReplacementForm = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelMsg = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelReplacedCell = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCalibration = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelCells = new Renvaren.UIElements.UIUniformGrid();
            this.uiLabelCell2 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell4 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell6 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell8 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell10 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell12 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell14 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell16 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell3 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell5 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell7 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell9 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell11 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell13 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell15 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelDL = new DorteTor.AdvUIControls.AdvUILabel();
            this.pGridCoeff = new Renvaren.UIElements.UIUniformGrid();
            this.eccentricLoadItem1 = new EccentricLoadItem();
            this.eccentricLoadItem2 = new EccentricLoadItem();
            this.eccentricLoadItem3 = new EccentricLoadItem();
            this.eccentricLoadItem4 = new EccentricLoadItem();
            this.eccentricLoadItem5 = new EccentricLoadItem();
            this.eccentricLoadItem6 = new EccentricLoadItem();
            this.eccentricLoadItem7 = new EccentricLoadItem();
            this.eccentricLoadItem8 = new EccentricLoadItem();
            this.eccentricLoadItem9 = new EccentricLoadItem();
            this.eccentricLoadItem10 = new EccentricLoadItem();
            this.eccentricLoadItem11 = new EccentricLoadItem();
            this.eccentricLoadItem12 = new EccentricLoadItem();
            this.eccentricLoadItem13 = new EccentricLoadItem();
            this.eccentricLoadItem14 = new EccentricLoadItem();
            this.eccentricLoadItem15 = new EccentricLoadItem();
            this.eccentricLoadItem16 = new EccentricLoadItem();
            this.uiElementPanelControlCellReplacement.SuspendElementLayout();
            this.eccentricLoadItem1.SuspendLayout();
            this.eccentricLoadItem2.SuspendLayout();
            this.eccentricLoadItem3.SuspendLayout();
            this.eccentricLoadItem4.SuspendLayout();
            this.eccentricLoadItem5.SuspendLayout();
            this.eccentricLoadItem6.SuspendLayout();
            this.eccentricLoadItem7.SuspendLayout();
            this.eccentricLoadItem8.SuspendLayout();
            this.eccentricLoadItem9.SuspendLayout();
            this.eccentricLoadItem10.SuspendLayout();
            this.eccentricLoadItem11.SuspendLayout();
            this.eccentricLoadItem12.SuspendLayout();
            this.eccentricLoadItem13.SuspendLayout();
            this.eccentricLoadItem14.SuspendLayout();
            this.eccentricLoadItem15.SuspendLayout();
            this.eccentricLoadItem16.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlCellReplacement
            // 
            this.uiElementPanelControlCellReplacement.Children.Add(this.uiLabelCellReplacementForm);
            this.uiElementPanelControlCellReplacement.Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControlCellReplacement, "uiElementPanelControlCellReplacement");
            this.uiElementPanelControlCellReplacement.Name = "uiElementPanelControlCellReplacement";
            // 
            // uiLabelCellReplacementForm
            // 
            this.uiLabelCellReplacementForm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCellReplacementForm.Name = "uiLabelCellReplacementForm";
            resources.ApplyResources(this.uiLabelCellReplacementForm, "uiLabelCellReplacementForm");
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridCoeff, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(180D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 1;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.uiLabelMsg, 0, 1);
            this.uiGridPanel2.Children.Add(this.uiLabelReplacedCell, 0, 2);
            this.uiGridPanel2.Children.Add(this.uiUniformGrid1, 0, 3);
            this.uiGridPanel2.Children.Add(this.uiGridPanel3, 0, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 405, 430);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiLabelMsg
            // 
            resources.ApplyResources(this.uiLabelMsg, "uiLabelMsg");
            this.uiLabelMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 405, 155);
            this.uiLabelMsg.Name = "uiLabelMsg";
            this.uiLabelMsg.TabIndex = 7;
            this.uiLabelMsg.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelReplacedCell
            // 
            resources.ApplyResources(this.uiLabelReplacedCell, "uiLabelReplacedCell");
            this.uiLabelReplacedCell.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 405, 60);
            this.uiLabelReplacedCell.Name = "uiLabelReplacedCell";
            this.uiLabelReplacedCell.TabIndex = 23;
            this.uiLabelReplacedCell.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.Children.Add(this.pBtnCalibration);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 405, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 25;
            // 
            // pBtnCalibration
            // 
            this.pBtnCalibration.ClickAction = null;
            this.pBtnCalibration.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 192, 50);
            this.pBtnCalibration.Name = "pBtnCalibration";
            this.pBtnCalibration.TabIndex = 5;
            resources.ApplyResources(this.pBtnCalibration, "pBtnCalibration");
            this.pBtnCalibration.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCalibration_Click);
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.ClickAction = null;
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 192, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.TabIndex = 5;
            resources.ApplyResources(this.pBtnCancel, "pBtnCancel");
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiGridPanel3.BorderThickness = 1;
            this.uiGridPanel3.Children.Add(this.uiGridPanelCells, 0, 0);
            this.uiGridPanel3.Children.Add(this.uiLabelDL, 0, 1);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 395, 145);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Padding = new Renvaren.UIElements.Thickness(1);
            this.uiGridPanel3.RoundedCornerRadius = 3;
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.TabIndex = 26;
            // 
            // uiGridPanelCells
            // 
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
            this.uiGridPanelCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 391, 84);
            this.uiGridPanelCells.Name = "uiGridPanelCells";
            this.uiGridPanelCells.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanelCells.TabIndex = 1;
            // 
            // uiLabelCell2
            // 
            this.uiLabelCell2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell2.BorderThickness = 1;
            this.uiLabelCell2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell2.Name = "uiLabelCell2";
            this.uiLabelCell2.TabIndex = 11;
            resources.ApplyResources(this.uiLabelCell2, "uiLabelCell2");
            this.uiLabelCell2.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell4
            // 
            this.uiLabelCell4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell4.BorderThickness = 1;
            this.uiLabelCell4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell4.Name = "uiLabelCell4";
            this.uiLabelCell4.TabIndex = 13;
            resources.ApplyResources(this.uiLabelCell4, "uiLabelCell4");
            this.uiLabelCell4.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell6
            // 
            this.uiLabelCell6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell6.BorderThickness = 1;
            this.uiLabelCell6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell6.Name = "uiLabelCell6";
            this.uiLabelCell6.TabIndex = 15;
            resources.ApplyResources(this.uiLabelCell6, "uiLabelCell6");
            this.uiLabelCell6.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell8
            // 
            this.uiLabelCell8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell8.BorderThickness = 1;
            this.uiLabelCell8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell8.Name = "uiLabelCell8";
            this.uiLabelCell8.TabIndex = 17;
            this.uiLabelCell8.Tag = "";
            resources.ApplyResources(this.uiLabelCell8, "uiLabelCell8");
            this.uiLabelCell8.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell10
            // 
            this.uiLabelCell10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell10.BorderThickness = 1;
            this.uiLabelCell10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell10.Name = "uiLabelCell10";
            this.uiLabelCell10.TabIndex = 19;
            resources.ApplyResources(this.uiLabelCell10, "uiLabelCell10");
            this.uiLabelCell10.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell12
            // 
            this.uiLabelCell12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell12.BorderThickness = 1;
            this.uiLabelCell12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell12.Name = "uiLabelCell12";
            this.uiLabelCell12.TabIndex = 21;
            resources.ApplyResources(this.uiLabelCell12, "uiLabelCell12");
            this.uiLabelCell12.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell14
            // 
            this.uiLabelCell14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell14.BorderThickness = 1;
            this.uiLabelCell14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell14.Name = "uiLabelCell14";
            this.uiLabelCell14.TabIndex = 10;
            resources.ApplyResources(this.uiLabelCell14, "uiLabelCell14");
            this.uiLabelCell14.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell16
            // 
            this.uiLabelCell16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell16.BorderThickness = 1;
            this.uiLabelCell16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell16.Name = "uiLabelCell16";
            this.uiLabelCell16.TabIndex = 12;
            resources.ApplyResources(this.uiLabelCell16, "uiLabelCell16");
            this.uiLabelCell16.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell1
            // 
            this.uiLabelCell1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell1.BorderThickness = 1;
            this.uiLabelCell1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell1.Name = "uiLabelCell1";
            this.uiLabelCell1.TabIndex = 14;
            resources.ApplyResources(this.uiLabelCell1, "uiLabelCell1");
            this.uiLabelCell1.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell3
            // 
            this.uiLabelCell3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell3.BorderThickness = 1;
            this.uiLabelCell3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell3.Name = "uiLabelCell3";
            this.uiLabelCell3.TabIndex = 16;
            resources.ApplyResources(this.uiLabelCell3, "uiLabelCell3");
            this.uiLabelCell3.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell5
            // 
            this.uiLabelCell5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell5.BorderThickness = 1;
            this.uiLabelCell5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell5.Name = "uiLabelCell5";
            this.uiLabelCell5.TabIndex = 18;
            this.uiLabelCell5.Tag = "";
            resources.ApplyResources(this.uiLabelCell5, "uiLabelCell5");
            this.uiLabelCell5.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell7
            // 
            this.uiLabelCell7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell7.BorderThickness = 1;
            this.uiLabelCell7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell7.Name = "uiLabelCell7";
            this.uiLabelCell7.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell7, "uiLabelCell7");
            this.uiLabelCell7.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell9
            // 
            this.uiLabelCell9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell9.BorderThickness = 1;
            this.uiLabelCell9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell9.Name = "uiLabelCell9";
            this.uiLabelCell9.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell9, "uiLabelCell9");
            this.uiLabelCell9.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell11
            // 
            this.uiLabelCell11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell11.BorderThickness = 1;
            this.uiLabelCell11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell11.Name = "uiLabelCell11";
            this.uiLabelCell11.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell11, "uiLabelCell11");
            this.uiLabelCell11.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell13
            // 
            this.uiLabelCell13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell13.BorderThickness = 1;
            this.uiLabelCell13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell13.Name = "uiLabelCell13";
            this.uiLabelCell13.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell13, "uiLabelCell13");
            this.uiLabelCell13.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelCell15
            // 
            this.uiLabelCell15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell15.BorderThickness = 1;
            this.uiLabelCell15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 48, 39);
            this.uiLabelCell15.Name = "uiLabelCell15";
            this.uiLabelCell15.TabIndex = 20;
            resources.ApplyResources(this.uiLabelCell15, "uiLabelCell15");
            this.uiLabelCell15.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelDL
            // 
            this.uiLabelDL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelDL.BorderThickness = 1;
            this.uiLabelDL.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 385, 50);
            this.uiLabelDL.Name = "uiLabelDL";
            this.uiLabelDL.TabIndex = 24;
            resources.ApplyResources(this.uiLabelDL, "uiLabelDL");
            this.uiLabelDL.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // pGridCoeff
            // 
            this.pGridCoeff.Children.Add(this.eccentricLoadItem1);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem2);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem3);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem4);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem5);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem6);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem7);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem8);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem9);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem10);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem11);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem12);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem13);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem14);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem15);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem16);
            this.pGridCoeff.Columns = 1;
            this.pGridCoeff.EnableScroll = false;
            this.pGridCoeff.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 215, 420);
            this.pGridCoeff.Name = "pGridCoeff";
            this.pGridCoeff.Padding = new Renvaren.UIElements.Thickness(1);
            this.pGridCoeff.RoundedCornerRadius = 3;
            this.pGridCoeff.Rows = 16;
            this.pGridCoeff.TabIndex = 26;
            // 
            // eccentricLoadItem1
            // 
            this.eccentricLoadItem1.EnableScroll = false;
            this.eccentricLoadItem1.LabelText = "1";
            this.eccentricLoadItem1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem1.Name = "eccentricLoadItem1";
            this.eccentricLoadItem1.TabIndex = 12;
            // 
            // eccentricLoadItem2
            // 
            this.eccentricLoadItem2.LabelText = "2";
            this.eccentricLoadItem2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem2.Name = "eccentricLoadItem2";
            this.eccentricLoadItem2.TabIndex = 1;
            // 
            // eccentricLoadItem3
            // 
            this.eccentricLoadItem3.LabelText = "3";
            this.eccentricLoadItem3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem3.Name = "eccentricLoadItem3";
            this.eccentricLoadItem3.TabIndex = 2;
            // 
            // eccentricLoadItem4
            // 
            this.eccentricLoadItem4.LabelText = "4";
            this.eccentricLoadItem4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem4.Name = "eccentricLoadItem4";
            this.eccentricLoadItem4.TabIndex = 3;
            // 
            // eccentricLoadItem5
            // 
            this.eccentricLoadItem5.LabelText = "5";
            this.eccentricLoadItem5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem5.Name = "eccentricLoadItem5";
            this.eccentricLoadItem5.TabIndex = 4;
            // 
            // eccentricLoadItem6
            // 
            this.eccentricLoadItem6.LabelText = "6";
            this.eccentricLoadItem6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem6.Name = "eccentricLoadItem6";
            this.eccentricLoadItem6.TabIndex = 5;
            // 
            // eccentricLoadItem7
            // 
            this.eccentricLoadItem7.LabelText = "7";
            this.eccentricLoadItem7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem7.Name = "eccentricLoadItem7";
            this.eccentricLoadItem7.TabIndex = 6;
            // 
            // eccentricLoadItem8
            // 
            this.eccentricLoadItem8.LabelText = "8";
            this.eccentricLoadItem8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem8.Name = "eccentricLoadItem8";
            this.eccentricLoadItem8.TabIndex = 7;
            // 
            // eccentricLoadItem9
            // 
            this.eccentricLoadItem9.LabelText = "9";
            this.eccentricLoadItem9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem9.Name = "eccentricLoadItem9";
            this.eccentricLoadItem9.TabIndex = 8;
            // 
            // eccentricLoadItem10
            // 
            this.eccentricLoadItem10.LabelText = "10";
            this.eccentricLoadItem10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem10.Name = "eccentricLoadItem10";
            this.eccentricLoadItem10.TabIndex = 9;
            // 
            // eccentricLoadItem11
            // 
            this.eccentricLoadItem11.LabelText = "11";
            this.eccentricLoadItem11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem11.Name = "eccentricLoadItem11";
            this.eccentricLoadItem11.TabIndex = 10;
            // 
            // eccentricLoadItem12
            // 
            this.eccentricLoadItem12.LabelText = "12";
            this.eccentricLoadItem12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem12.Name = "eccentricLoadItem12";
            this.eccentricLoadItem12.TabIndex = 11;
            // 
            // eccentricLoadItem13
            // 
            this.eccentricLoadItem13.LabelText = "13";
            this.eccentricLoadItem13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem13.Name = "eccentricLoadItem13";
            this.eccentricLoadItem13.TabIndex = 11;
            // 
            // eccentricLoadItem14
            // 
            this.eccentricLoadItem14.LabelText = "14";
            this.eccentricLoadItem14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem14.Name = "eccentricLoadItem14";
            this.eccentricLoadItem14.TabIndex = 11;
            // 
            // eccentricLoadItem15
            // 
            this.eccentricLoadItem15.LabelText = "15";
            this.eccentricLoadItem15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem15.Name = "eccentricLoadItem15";
            this.eccentricLoadItem15.TabIndex = 11;
            // 
            // eccentricLoadItem16
            // 
            this.eccentricLoadItem16.LabelText = "16";
            this.eccentricLoadItem16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 1, 1, 1, 1, 211, 24);
            this.eccentricLoadItem16.Name = "eccentricLoadItem16";
            this.eccentricLoadItem16.TabIndex = 11;
            // 
            // FormCellReplacement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlCellReplacement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCellReplacement";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlCellReplacement.ResumeElementLayout(false);
            this.eccentricLoadItem1.ResumeLayout();
            this.eccentricLoadItem2.ResumeLayout();
            this.eccentricLoadItem3.ResumeLayout();
            this.eccentricLoadItem4.ResumeLayout();
            this.eccentricLoadItem5.ResumeLayout();
            this.eccentricLoadItem6.ResumeLayout();
            this.eccentricLoadItem7.ResumeLayout();
            this.eccentricLoadItem8.ResumeLayout();
            this.eccentricLoadItem9.ResumeLayout();
            this.eccentricLoadItem10.ResumeLayout();
            this.eccentricLoadItem11.ResumeLayout();
            this.eccentricLoadItem12.ResumeLayout();
            this.eccentricLoadItem13.ResumeLayout();
            this.eccentricLoadItem14.ResumeLayout();
            this.eccentricLoadItem15.ResumeLayout();
            this.eccentricLoadItem16.ResumeLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
